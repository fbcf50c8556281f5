/*
 * Changes the unit's mirror MagicDefence by a flat mProp.EffectValue for the buff's lifetime.
 * OnBuffBegin adds it and reports the delta, and OnBuffEnd takes the same value away and reports
 * the negated delta. The base mProp is never touched. For example, EffectValue 40 on a magic
 * defence of 120 reads 160 while active and 120 again after end.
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
    //只更改镜像

    //增加魔法抗性（效果为绝对值
    public class XSGBuff_RESIST : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual , GardeVanVirtualUnit sender)
        {   
            
            // Only the mirror changes, so the unit's base magic defence remains the reference
            // value for other calculations.
            unitVirtual.mMirrorProp.MagicDefence  += mProp.EffectValue; //修改魔抗
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.MagicDefence, mProp.EffectValue);

            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 魔抗改变 = " + mProp.EffectValue.ToString() + "魔抗 = " + unitVirtual.mMirrorProp.MagicDefence.ToString());
                
            base.OnBuffBegin(unitVirtual, sender);

        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
            // Restoring depends on mProp.EffectValue matching what begin added. No clamp is
            // applied, unlike the attack buff's end.
            unitVirtual.mMirrorProp.MagicDefence -= mProp.EffectValue; //修改魔抗
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.MagicDefence, -mProp.EffectValue);

            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 魔抗改变 = " + mProp.EffectValue.ToString() + "魔抗 = " + unitVirtual.mMirrorProp.MagicDefence.ToString());
            base.OnBuffEnd(unitVirtual);
        }

      
    }

   
   
}
