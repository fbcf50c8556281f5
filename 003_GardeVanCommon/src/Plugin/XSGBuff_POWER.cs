/*
 * Raises the mirror physical attack for the buff's lifetime, or lowers it when the value is
 * negative. The amount is either a flat value or a per-ten-thousand share of the unit's base
 * PhysicsAttack. OnBuffBegin computes the amount once and stores it in finalEffect, and OnBuffEnd
 * subtracts exactly that stored amount. Begin must therefore run before end on the same instance.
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
using System;

namespace GardeVanCommon.Plugin
{
    //强力：修改武力（效果为绝对值或万分比
    //只更改镜像

    public class XSGBuff_POWER : XSGBuffBase
    {
        /// <summary>
        /// Holds the amount actually applied at begin, so end removes the same number even if the
        /// base attack changes in between.
        /// </summary>
        private int finalEffect = 0;
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual , GardeVanVirtualUnit sender)
        {   
            if (mProp.IsPercent)
            {
                float rate = mProp.EffectValue / 10000f;
                // Percent mode reads the base mProp, not the mirror, so other active buffs do not
                // compound. Example: EffectValue 1500 on PhysicsAttack 200 gives rate 0.15 and
                // floor(30.0) = 30. Floor rounds toward negative infinity, so -1500 on 201 gives
                // floor(-30.15) = -31.
                finalEffect = (int)Math.Floor((unitVirtual.mProp.PhysicsAttack * rate));
               
            }
            else
            {
                finalEffect = mProp.EffectValue;   
            }
            

            unitVirtual.mMirrorProp.PhysicsAttack += finalEffect; //修改武力
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.PhysicsAttack, finalEffect);
            
            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 武力改变 = " + finalEffect.ToString() + "武力 = " + unitVirtual.mMirrorProp.PhysicsAttack.ToString());
            base.OnBuffBegin(unitVirtual, sender);

        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
           
            unitVirtual.mMirrorProp.PhysicsAttack -= finalEffect; //修改武力
            // After removal the mirror attack is held at 1 or more. A result of 0 or below becomes
            // 1, while the event below still reports the full -finalEffect.
            unitVirtual.mMirrorProp.PhysicsAttack = Math.Max(unitVirtual.mMirrorProp.PhysicsAttack, 1);
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.PhysicsAttack, -finalEffect);
            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 武力改变 = " + finalEffect.ToString() + "武力 = " + unitVirtual.mMirrorProp.PhysicsAttack.ToString());
                
            base.OnBuffEnd(unitVirtual);
        }

      
    }

   
   
}
