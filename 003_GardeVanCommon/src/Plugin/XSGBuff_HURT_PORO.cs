/*
 * Adds the buff's EffectValue to the unit's mirrored hurtPoro while the buff lasts and subtracts
 * it when the buff ends. The unit is sent a validate event with the delta each time.
 */
namespace GardeVanCommon.Plugin
{
    public class XSGBuff_HURT_PORO : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {

            unitVirtual.mMirrorProp.hurtPoro += mProp.EffectValue;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.HurtPoro, mProp.EffectValue);

            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 攻击者伤害百分比改变 = " + mProp.EffectValue.ToString()
                    + "物理伤害百分比 = " + unitVirtual.mMirrorProp.hurtPoro.ToString());
            }
            base.OnBuffBegin(unitVirtual, sender);
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {

            // Stacks are additive. Buffs of 20 and 30 take hurtPoro up by 50, and each end removes
            // only its own share, so order of removal does not matter.
            unitVirtual.mMirrorProp.hurtPoro -= mProp.EffectValue;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.HurtPoro, -mProp.EffectValue);

            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 攻击者伤害百分比改变 = " + mProp.EffectValue.ToString()
                    + "物理伤害百分比 = " + unitVirtual.mMirrorProp.hurtPoro.ToString());
            }
            base.OnBuffEnd(unitVirtual);
        }
    }
}
