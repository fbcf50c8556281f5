/*
 * Dodge-rate buff. On begin it adds EffectValue to the mirrored dodge rate and emits a validation
 * event with that delta. On end it subtracts the same amount and emits the negative delta, so
 * begin and end must pair up to restore the rate.
 */
using CommonAI.Zone.ZoneEditor;
using CommonAI.Zone.Templates;

namespace GardeVanCommon.Plugin
{
    /// <summary>
    /// 闪避改变
    /// </summary>
    public class XSGBuff_DODGE : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {
            // XSGFormulaHelper.IsMissHit compares DodgeRate with a 0–9999 roll, so an EffectValue
            // of 500 adds about five percentage points of dodge.
            unitVirtual.mMirrorProp.DodgeRate += mProp.EffectValue;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(
                XSGValidatePropertyEvent.BaseProperty.DodgeRate,
                mProp.EffectValue);

            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 闪避改变 = " + mProp.EffectValue + "闪避 = " + unitVirtual.mMirrorProp.DodgeRate);
            }    

            base.OnBuffBegin(unitVirtual, sender);
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
            unitVirtual.mMirrorProp.DodgeRate-= mProp.EffectValue;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(
                XSGValidatePropertyEvent.BaseProperty.DodgeRate,
                -mProp.EffectValue
                );

            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 闪避改变 = " + mProp.EffectValue + "闪避 = " + unitVirtual.mMirrorProp.DodgeRate);
            }    
            base.OnBuffEnd(unitVirtual);
        }

    }
}
