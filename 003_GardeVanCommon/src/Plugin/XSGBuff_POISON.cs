/*
 * Supplies a fixed damage amount each time the hit hook runs. OnHit returns mProp.EffectValue with
 * no scaling by attacker, hitter or attack source.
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
    //中毒，受到持续伤害
    //对逻辑单元造成持续伤害（立即结算
    public class XSGBuff_POISON : XSGBuffBase
    {
        #region overridemethod
        public override int OnHit(GardeVanVirtualUnit hitter, GardeVanVirtualUnit attacker, AttackSource source)
        {
            if(XSGLogger.LogEnable)
                    XSGLogger.GetInstance().Log("中毒效果触发: " + hitter.mInfo.Name + " 效果：" + mProp.EffectValue.ToString());
                   

                // Returned as a positive number. The healing buff in this set returns a negated
                // amount, so the sign tells the caller damage from healing.
                return mProp.EffectValue;
         
        }
        #endregion
      
    }

   
   
}
