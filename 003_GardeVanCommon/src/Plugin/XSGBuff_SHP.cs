/*
 * Physical damage shield. AbsorbDamage takes as much of an incoming physical hit as the remaining
 * mProp.EffectValue allows and returns the rest, lowering capacity by the amount absorbed. When
 * capacity reaches zero or below, the buff's template ID is added to the hitter's remove list.
 * Hits of any other type pass through unchanged, and begin and end only log and call the base
 * class.
 */
using CommonAI.Zone.Command;
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonLang;
using CommonLang.IO;
using static CommonAI.Zone.Instance.InstanceUnit;
using CommonAI.Zone.Instance.Formula;
using CommonAI;
using CommonLang.Log;
using CommonAI.Zone.Command.Internal;

namespace GardeVanCommon.Plugin
{
    //单位 物理 伤害吸收 护盾
    public class XSGBuff_SHP: XSGBuffBase
    {
        /// <summary>
        /// The attacker parameter is unused. The hitter is used for the log line and for queuing
        /// this buff's removal.
        /// </summary>
        public int AbsorbDamage(int damage, GardeVanVirtualUnit attacker,  GardeVanVirtualUnit hitter, AttackSource source)
        {
            GardeVanAttackProperties attProp = source.Attack.Properties as GardeVanAttackProperties;
            int realDamage = damage;
            // Only PHYSICAL attacks are reduced. Magic and other attack types return damage as
            // given and leave the shield untouched.
            if (attProp.attackPropType == GardeVanAttackProperties.GardeVanAttackPropType.PHYSICAL)
            {
                realDamage = damage - mProp.EffectValue;

                if (realDamage < 0)
                    realDamage = 0;

                // Worked cases: shield 30 and damage 50 give realDamage 20, absorbed 30 and shield
                // 0. Shield 60 and damage 50 give realDamage 0, absorbed 50 and shield 10.
                int absorbDamage = damage - realDamage;
                mProp.EffectValue -= absorbDamage;

                if (XSGLogger.LogEnable)
                    XSGLogger.GetInstance().Log(hitter.mInfo.Name + "的物理护盾吸收伤害 = " + absorbDamage.ToString());
                //该buff效果失效，调用移除命令在buff对应单位的移除list
                if (mProp.EffectValue <= 0)
                {
                    // Queues the removal by template ID on the hitter; the buff stays in place
                    // until that list is processed.
                    hitter.AddToBuffRemoveList(mTemplateID);
                }
            }
            return realDamage;
        }


        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual , GardeVanVirtualUnit sender)
        {   
            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "增加物理伤害吸收护盾，可吸收伤害 = " + mProp.EffectValue.ToString());
                
            base.OnBuffBegin(unitVirtual, sender);
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {

            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "物理伤害吸收护盾消失");

            
            base.OnBuffEnd(unitVirtual);
        }

      
    }

   
   
}
