/*
 * Raises the unit's mirrored curePoro by the buff's EffectValue when the buff begins and lowers it
 * by the same amount when it ends. Each step sends a validate event with the signed delta.
 */
namespace GardeVanCommon.Plugin
{
    /// <summary>
    /// 施法者治疗百分比
    /// </summary>
    public class XSGBuff_CURE_PORO : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {

            unitVirtual.mMirrorProp.curePoro += mProp.EffectValue;
            // The event carries the same delta as the field: positive here, negated on end.
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.CurePoro, mProp.EffectValue);

            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 施法者治疗百分比改变 = " + mProp.EffectValue.ToString());
            }
            base.OnBuffBegin(unitVirtual, sender);
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {

            // Stacks add up. Two such buffs of 10 take curePoro from 0 to 20, and each end removes
            // only its own 10.
            unitVirtual.mMirrorProp.curePoro -= mProp.EffectValue;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.CurePoro, -mProp.EffectValue);

            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 施法者治疗百分比改变 = " + mProp.EffectValue.ToString());
            }
            base.OnBuffEnd(unitVirtual);
        }
    }
}
