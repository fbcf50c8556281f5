/*
 * Adds the buff's EffectValue to the unit's mirrored defPoro on begin and removes it on end. Each
 * step sends a validate event with the signed delta.
 */
namespace GardeVanCommon.Plugin
{
    public class XSGBuff_DEF_PORO : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {

            unitVirtual.mMirrorProp.defPoro += mProp.EffectValue;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.DefPoro, mProp.EffectValue);

            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 承受物理伤害百分比改变 = " + mProp.EffectValue.ToString()
                    + " 承受物理伤害百分 = " + unitVirtual.mMirrorProp.defPoro.ToString());
            }
            base.OnBuffBegin(unitVirtual, sender);
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
           
            // Stacks are additive. Buffs of 10 and -5 leave defPoro 5 above its start value while
            // both last, and each end removes only its own amount.
            unitVirtual.mMirrorProp.defPoro -= mProp.EffectValue;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.DefPoro, -mProp.EffectValue);

            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 承受物理伤害百分比改变 = " + mProp.EffectValue.ToString()
                    + " 承受物理伤害百分 = " + unitVirtual.mMirrorProp.defPoro.ToString());
            }
            base.OnBuffEnd(unitVirtual);
        }
    }
}
