/*
 * Changes the unit's mirror ReboundPhyAtt, physical damage reflected back, by a flat
 * mProp.EffectValue for the buff's lifetime. OnBuffBegin adds the value and reports it, and
 * OnBuffEnd removes the same value and reports the negation, so several such buffs stack by plain
 * addition. For example, two buffs of 15 on a value of 0 give 30, and ending one leaves 15.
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
    //反弹：反弹物理伤害（效果为绝对值）
    //只更改镜像

    public class XSGBuff_RPA : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual , GardeVanVirtualUnit sender)
        {   
            
            // Only the mirror property changes; base stats stay as they were.
            unitVirtual.mMirrorProp.ReboundPhyAtt  += mProp.EffectValue; //修改反弹伤害
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.ReboundPhyAtt,mProp.EffectValue);
            
            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 反弹伤害改变 = " + mProp.EffectValue.ToString() + "改变后反弹伤害 = " + unitVirtual.mMirrorProp.ReboundPhyAtt.ToString());
                
            base.OnBuffBegin(unitVirtual, sender);
            
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
            // The subtraction matches begin only while mProp.EffectValue is unchanged, and no
            // lower bound is applied here.
            unitVirtual.mMirrorProp.ReboundPhyAtt -= mProp.EffectValue; //修改反弹伤害
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.ReboundPhyAtt, -mProp.EffectValue);

            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 反弹伤害改变 = " + mProp.EffectValue.ToString() + "改变后反弹伤害 = " + unitVirtual.mMirrorProp.ReboundPhyAtt.ToString());
            
            base.OnBuffEnd(unitVirtual);
        }

      
    }

   
   
}
