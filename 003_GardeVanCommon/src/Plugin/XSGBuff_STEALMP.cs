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
    //偷取怒气
    public class XSGBuff_STEALMP : XSGBuffBase
    {
        /// <summary>
        /// Adds a flat amount to the mirror's StealMP; OnBuffEnd removes the same EffectValue.
        /// </summary>
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual , GardeVanVirtualUnit sender)
        {
            unitVirtual.mMirrorProp.StealMP += mProp.EffectValue; //修改怒气偷取
            // The event carries the delta, and the end event carries its negation.
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.StealMP,mProp.EffectValue);

            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 偷怒气改变 = " + mProp.EffectValue.ToString() + "改变后偷怒气 = " + unitVirtual.mMirrorProp.StealMP.ToString());

            base.OnBuffBegin(unitVirtual, sender);
            
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {     
            unitVirtual.mMirrorProp.StealMP -= mProp.EffectValue; //修改怒气偷取
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.StealMP, -mProp.EffectValue);

            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 偷怒气改变 = " + mProp.EffectValue.ToString() + "改变后偷怒气 = " + unitVirtual.mMirrorProp.StealMP.ToString());
                
            base.OnBuffEnd(unitVirtual);
        }

      
    }

   
   
}
