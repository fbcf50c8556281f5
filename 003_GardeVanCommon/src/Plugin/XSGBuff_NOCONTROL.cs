/*
 * Logs at begin and end and refreshes the unit's hate-system target at both points, so target
 * choice is re-evaluated when the buff takes hold and again when it lifts.
 */
namespace GardeVanCommon.Plugin
{
	public class XSGBuff_NOCONTROL:XSGBuffBase
	{
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin魅惑触发");
			}
			unitVirtual.mUnit.UpdateHateSystemTarget();
			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend魅惑结束");
			}
			unitVirtual.mUnit.UpdateHateSystemTarget();
			base.OnBuffEnd (unitVirtual);
		}
	}
}
