/*
 * Shifts a unit's skill-launch interval rate by EffectValue while the buff is active, adding at
 * begin and subtracting the same amount at end. Each change is reported through the validation
 * event and followed by a recalculation of the unit's launch interval. The logs print the rate as
 * a ten-thousandths value.
 */
namespace GardeVanCommon.Plugin
{
	public class XSGBuff_ATT_SPEED:XSGBuffBase
	{
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			unitVirtual.mMirrorProp.LaunchSkillIntervalRate += mProp.EffectValue;
			unitVirtual.mUnit.SendValidateUniquePropertyEvent (XSGValidatePropertyEvent.BaseProperty.LaunchSkillIntervalRate, mProp.EffectValue);
			if(XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 攻击间隔改变 = (万分比) " + unitVirtual.mMirrorProp.LaunchSkillIntervalRate.ToString());
			}
			// Runs after the rate is updated so the recalculated interval is based on the new
			// rate.
			unitVirtual.UpdateLaunchSkillInterval ();
			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			unitVirtual.mMirrorProp.LaunchSkillIntervalRate -= mProp.EffectValue;
			unitVirtual.mUnit.SendValidateUniquePropertyEvent (XSGValidatePropertyEvent.BaseProperty.LaunchSkillIntervalRate, -mProp.EffectValue);
			if(XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 攻击间隔改变 = (万分比) " + unitVirtual.mMirrorProp.LaunchSkillIntervalRate.ToString());
			}
			// Runs after the subtraction so the interval is recalculated from the restored rate.
			unitVirtual.UpdateLaunchSkillInterval ();
			base.OnBuffEnd (unitVirtual);
		}
	}
}
