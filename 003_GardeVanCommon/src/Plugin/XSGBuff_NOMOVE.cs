/*
 * Adds only logging at begin and end; each override then defers to the base class for the buff's
 * actual handling.
 */
namespace GardeVanCommon.Plugin
{
	public class XSGBuff_NOMOVE:XSGBuffBase
	{
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin定身触发");
			}
			
			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend定身结束");
			}
			
			base.OnBuffEnd (unitVirtual);
		}
	}
}
