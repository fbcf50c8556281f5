/*
 * Adds the buff's EffectValue to the unit's mirrored healPoro on begin and removes it on end. Each
 * step sends a validate event with the signed delta.
 */
namespace GardeVanCommon.Plugin
{
    /// <summary>
    /// 被治疗者百分比
    /// </summary>
    public class XSGBuff_HEAL_PORO : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {
            unitVirtual.mMirrorProp.healPoro += mProp.EffectValue;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.HealPoro, mProp.EffectValue);

            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 被治疗者百分比改变 = " + mProp.EffectValue.ToString());
            }
            base.OnBuffBegin(unitVirtual, sender);
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
            // Uses the same mProp.EffectValue as the begin, so with an unchanged value the pair
            // restores healPoro. EffectValue 15 on 0 gives 15, then 0.
            unitVirtual.mMirrorProp.healPoro -= mProp.EffectValue;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.HealPoro, -mProp.EffectValue);

            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 被治疗者百分比改变 = " + mProp.EffectValue.ToString());
            }
            base.OnBuffEnd(unitVirtual);
        }
    }
}
