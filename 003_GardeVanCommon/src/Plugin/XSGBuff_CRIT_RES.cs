/*
 * Raises a unit's critical strike defense by EffectValue for the buff's duration. The value is
 * added to the mirrored CriticalStrikeDefense at begin and removed at end. Each step sends the
 * signed delta through the validation event.
 */
namespace GardeVanCommon.Plugin
{
	public class XSGBuff_CRIT_RES:XSGBuffBase
	{
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			unitVirtual.mMirrorProp.CriticalStrikeDefense += mProp.EffectValue;
			unitVirtual.mUnit.SendValidateUniquePropertyEvent (XSGValidatePropertyEvent.BaseProperty.CriticalStrikeDefense, mProp.EffectValue);
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 抗暴击改变 = " + mProp.EffectValue.ToString() + "暴击率 = " + unitVirtual.mMirrorProp.CriticalStrikeDefense.ToString());
			}

			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			// Paired with the addition in OnBuffBegin; for example, 100 + 40 = 140 at begin
			// returns to 100 here.
			unitVirtual.mMirrorProp.CriticalStrikeDefense -= mProp.EffectValue;
			unitVirtual.mUnit.SendValidateUniquePropertyEvent (XSGValidatePropertyEvent.BaseProperty.CriticalStrikeDefense, -mProp.EffectValue);
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 抗暴击改变 = " + mProp.EffectValue.ToString() + "暴击率 = " + unitVirtual.mMirrorProp.CriticalStrikeDefense.ToString());
			}

			base.OnBuffEnd (unitVirtual);
		}
	}
}
