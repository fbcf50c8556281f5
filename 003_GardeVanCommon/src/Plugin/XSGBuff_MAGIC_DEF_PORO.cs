/*
 * Adds the buff's EffectValue to the unit's mirrored magicDefPoro on begin and takes it back on
 * end. Each step sends a validate event carrying the signed delta.
 */
using CommonAI.Zone.Instance;

namespace GardeVanCommon.Plugin
{
    public class XSGBuff_MAGIC_DEF_PORO : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {

            unitVirtual.mMirrorProp.magicDefPoro += mProp.EffectValue;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.MagicDefPoro, mProp.EffectValue);
            if (XSGLogger.LogEnable)
            {
             XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 被攻击者承受魔法伤害百分比改变 = " + mProp.EffectValue.ToString()
                    + "承受魔法伤害百分比 = " + unitVirtual.mMirrorProp.magicDefPoro.ToString());
            }
            base.OnBuffBegin(unitVirtual, sender);
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {

            // The end uses the same mProp.EffectValue, so overlapping buffs each remove exactly
            // their own amount. Buffs of 10 and 25 raise magicDefPoro by 35, and ending the first
            // leaves it 25 up.
            unitVirtual.mMirrorProp.magicDefPoro -= mProp.EffectValue;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.MagicDefPoro, -mProp.EffectValue);
            if (XSGLogger.LogEnable)
            {
             XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 被攻击者承受魔法伤害百分比改变 = " + mProp.EffectValue.ToString()
                    + "承受魔法伤害百分比 = " + unitVirtual.mMirrorProp.magicDefPoro.ToString());
            }
            base.OnBuffEnd(unitVirtual);
        }
    }
}
