/*
 * Raises a unit's critical strike rate by EffectValue while the buff lasts. OnBuffBegin adds the
 * value to the mirrored CriticalStrikeRate and reports the delta. OnBuffEnd subtracts it and
 * reports the negated delta, so paired calls cancel out.
 */
using static CommonAI.Zone.Instance.InstanceUnit;
using static CommonAI.Zone.SkillTemplate;
using CommonAI.Zone.Instance;

namespace GardeVanCommon.Plugin
{
 	public class XSGBuff_CRIT:XSGBuffBase
	{
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			unitVirtual.mMirrorProp.CriticalStrikeRate += mProp.EffectValue;
			unitVirtual.mUnit.SendValidateUniquePropertyEvent (XSGValidatePropertyEvent.BaseProperty.CriticalStrikeRate, mProp.EffectValue);
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 暴击率改变 = " + mProp.EffectValue.ToString() + "暴击率 = " + unitVirtual.mMirrorProp.CriticalStrikeRate.ToString());
			}

			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			// Uses the same EffectValue as begin; a negative value at begin lowers the rate and is
			// added back here.
			unitVirtual.mMirrorProp.CriticalStrikeRate -= mProp.EffectValue;
			unitVirtual.mUnit.SendValidateUniquePropertyEvent (XSGValidatePropertyEvent.BaseProperty.CriticalStrikeRate, -mProp.EffectValue);
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 暴击率改变 = " + mProp.EffectValue.ToString() + "暴击率 = " + unitVirtual.mMirrorProp.CriticalStrikeRate.ToString());
			}

			base.OnBuffEnd (unitVirtual);
		}
	}
}
