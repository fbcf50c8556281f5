/*
 * Adds only logging at begin and end; both overrides write their message and then pass control to
 * the base buff handling.
 */
namespace GardeVanCommon.Plugin
{
	public class XSGBuff_FROZEN:XSGBuffBase
	{
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 中冰冻buff");
			}
			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 冰冻buff消失");
			}
			base.OnBuffEnd (unitVirtual);
		}
	}
}
