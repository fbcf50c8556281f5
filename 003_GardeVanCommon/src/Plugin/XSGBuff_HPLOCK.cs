/*
 * Changes no unit data itself: begin and end each log a message and then delegate to the base buff
 * handling.
 */
namespace GardeVanCommon.Plugin
{
	public class XSGBuff_HPLOCK:XSGBuffBase
	{
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 生命锁定起效.");
			}
			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 生命锁定解除.");
			}
			base.OnBuffEnd (unitVirtual);
		}
	}
}
