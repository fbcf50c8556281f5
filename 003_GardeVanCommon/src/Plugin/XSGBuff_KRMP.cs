/*
 * Shifts the unit's mirrored KillRewardMP by the buff's EffectValue for the buff's lifetime and
 * sends a validate event with the same signed delta on begin and end.
 */
namespace GardeVanCommon.Plugin
{
    public class XSGBuff_KRMP : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {

            unitVirtual.mMirrorProp.KillRewardMP += mProp.EffectValue;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.KillRewardMP, mProp.EffectValue);

            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 击杀怒气奖励改变 = " + mProp.EffectValue.ToString()
                    + "击杀怒气奖励 = " + unitVirtual.mMirrorProp.KillRewardMP.ToString());
            }
            base.OnBuffBegin(unitVirtual, sender);
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {

            // Subtracting the same EffectValue restores the value. With EffectValue 10 and
            // KillRewardMP 30, the value is 40 during the buff and 30 after.
            unitVirtual.mMirrorProp.KillRewardMP -= mProp.EffectValue;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.KillRewardMP, -mProp.EffectValue);

            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 击杀怒气奖励改变 = " + mProp.EffectValue.ToString()
                    + "击杀怒气奖励 = " + unitVirtual.mMirrorProp.KillRewardMP.ToString());
            }
            base.OnBuffEnd(unitVirtual);
        }
    }
}
