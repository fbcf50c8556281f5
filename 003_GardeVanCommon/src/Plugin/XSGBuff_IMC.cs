/*
 * Logs at begin and end and otherwise relies on the base buff handling; no unit value is changed
 * here.
 */
namespace GardeVanCommon.Plugin
{
	public class XSGBuff_IMC:XSGBuffBase
	{
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin免疫控制效果触发");
			}
			
			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend免疫控制效果结束");
			}
			
			base.OnBuffEnd (unitVirtual);
		}
	}
}
