/*
 * Converts each hit of the buff into magic damage calculated by GetMagicDamage from EffectValue,
 * logs it and returns it; begin and end are left to the base class.
 */
using CommonAI.Zone.Instance.Formula;

namespace GardeVanCommon.Plugin
{
	public class XSGBuff_FLAME:XSGBuffBase
	{
		public override int OnHit (GardeVanVirtualUnit hitter, GardeVanVirtualUnit attacker, AttackSource source)
		{
			int tempValue = hitter.GetMagicDamage(mProp.EffectValue, attacker, hitter);
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log("燃烧效果触发: " + hitter.mInfo.Name + " 效果：" + tempValue.ToString());
			}
			return tempValue;
		}
	}
}
