/*
 * Logs the unit name when the buff begins and ends, then hands control to the base buff handling
 * in both cases.
 */
namespace GardeVanCommon.Plugin
{
	public class XSGBuff_LOCK:XSGBuffBase
	{
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log("buffbegin封印效果触发: " + unitVirtual.mInfo.Name);
			}
			
			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log("buffend封印效果结束: " + unitVirtual.mInfo.Name);
			}
			
			base.OnBuffEnd (unitVirtual);
		}
	}
}
