/*
 * Contributes logging only, at begin and at end; the base class methods, called last in each
 * override, do the remaining work.
 */
namespace GardeVanCommon.Plugin
{
	public class XSGBuff_INVINCIBLE:XSGBuffBase
	{
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin无敌触发");
			}
			
			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend无敌结束");
			}
			
			base.OnBuffEnd (unitVirtual);
		}
	}
}
