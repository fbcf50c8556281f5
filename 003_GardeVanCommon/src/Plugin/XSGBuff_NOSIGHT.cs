/*
 * Applies a flat change to the unit's mirror hit rate for the buff's lifetime. OnBuffBegin adds
 * mProp.EffectValue to mMirrorProp.HitRate and reports the delta, and OnBuffEnd subtracts the same
 * value and reports its negation. The value is added as is, so lowering the hit rate needs a
 * negative EffectValue. For example, -20 turns a hit rate of 80 into 60, and end brings it back to
 * 80.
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
    //致盲，减少命中率（效果为绝对值


    public class XSGBuff_NOSIGHT : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual , GardeVanVirtualUnit sender)
        {
            unitVirtual.mMirrorProp.HitRate += mProp.EffectValue; //修改命中率
            // The event carries only the change, not the new total, which is why begin and end
            // must send opposite signs.
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.HitRate,mProp.EffectValue);

            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin致盲效果,命中率改变 = " + mProp.EffectValue.ToString() + "改变后命中率 = " + unitVirtual.mMirrorProp.HitRate.ToString());

            base.OnBuffBegin(unitVirtual, sender);

            

            
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        { 
            // Getting back the original hit rate depends on mProp.EffectValue still being the
            // value that was added in OnBuffBegin.
            unitVirtual.mMirrorProp.HitRate -= mProp.EffectValue; //修改命中率
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.HitRate, -mProp.EffectValue);

            

            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend致盲效果,命中率改变 = " + mProp.EffectValue.ToString() + "改变后命中率 = " + unitVirtual.mMirrorProp.HitRate.ToString());
        }

      
    }

   
   
}
