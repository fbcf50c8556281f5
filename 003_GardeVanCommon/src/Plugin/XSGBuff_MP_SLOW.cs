/*
 * On each hit, adds EffectValue to the hit unit's MP, reports the change through both the modify
 * event and the validation event, and returns 0 as its hit value.
 */
using CommonAI.Zone.Instance.Formula;

namespace GardeVanCommon.Plugin
{
	public class XSGBuff_MP_SLOW:XSGBuffBase
	{
		public override int OnHit (GardeVanVirtualUnit hitter, GardeVanVirtualUnit attacker, AttackSource source)
		{
			hitter.mUnit.mp += mProp.EffectValue;
			hitter.mUnit.SendModifyMPEvent(mProp.EffectValue);
			hitter.mUnit.SendValidateUniqueMPChangeEvent(XSGValidateMPEvent.MPChange.Hit, mProp.EffectValue);
			
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance ().Log (hitter.mInfo.Name + "buff update怒气持续变更触发,怒气 + " + mProp.EffectValue.ToString ());
			}
			return 0;
		}
	}
}
