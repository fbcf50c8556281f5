/*
 * Turns each hit of the buff into physical damage; begin and end only log and defer to the base
 * handling.
 */
using CommonAI.Zone.Instance.Formula;

namespace GardeVanCommon.Plugin
{
	public class XSGBuff_BLEED:XSGBuffBase
	{
		public override int OnHit (GardeVanVirtualUnit hitter, GardeVanVirtualUnit attacker, AttackSource source)
		{
			int tempValue = 0;
			// Damage comes from GetPhyDamage with EffectValue as the base amount and both units
			// passed in. OnHit returns that value to its caller unchanged.
			tempValue = hitter.GetPhyDamage(mProp.EffectValue, attacker, hitter);
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(hitter.mInfo.Name + "受流血buff伤害 = " + tempValue.ToString());
			}
			return tempValue;
		}

		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "中流血buff ");
			}
			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "流血buff消失 ");
			}
			base.OnBuffEnd (unitVirtual);
		}
	}
}
