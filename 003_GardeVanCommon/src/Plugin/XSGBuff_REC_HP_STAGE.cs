/*
 * Adjusts the unit's mirror RecoverHPStage by mProp.EffectValue while the buff is active. The
 * value is added in OnBuffBegin and subtracted in OnBuffEnd, and each delta is reported through
 * SendValidateUniquePropertyEvent. It is treated as a flat amount with no percent handling, unlike
 * the attack buff in this set. For example, EffectValue 100 on a stage recovery of 300 gives 400
 * until the buff ends.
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
    //HP回复buff
    
    //向单位施加每场战斗后HP回复值修改的buff


    public class XSGBuff_REC_HP_STAGE : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual , GardeVanVirtualUnit sender)
        {   
            
            unitVirtual.mMirrorProp.RecoverHPStage += mProp.EffectValue; //修改HP回复
            // The event receives the change rather than the result, which is why OnBuffEnd sends
            // the negated value.
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.RecoverHPStage, mProp.EffectValue);
            
            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin每场战斗后HP回复,HP回复改变 = " + mProp.EffectValue.ToString() + "改变后HP回复 = " + unitVirtual.mMirrorProp.RecoverHPStage.ToString());
                
            base.OnBuffBegin(unitVirtual, sender);

        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
            // End relies on mProp.EffectValue being unchanged since begin, because no copy of the
            // applied amount is kept.
            unitVirtual.mMirrorProp.RecoverHPStage -= mProp.EffectValue; //修改HP回复
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.RecoverHPStage, -mProp.EffectValue);
            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend每场战斗后HP回复,HP回复改变 = " + mProp.EffectValue.ToString() + "改变后HP回复 = " + unitVirtual.mMirrorProp.RecoverHPStage.ToString());

            base.OnBuffEnd(unitVirtual);
        }

      
    }

   
   
}
