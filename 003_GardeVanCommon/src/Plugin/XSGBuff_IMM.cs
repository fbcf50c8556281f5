/*
 * Only logs when the buff starts and stops; each override then calls the base implementation,
 * which supplies the rest of the buff lifecycle.
 */
namespace GardeVanCommon.Plugin
{
	public class XSGBuff_IMM : XSGBuffBase
	{
		public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin免疫魔法伤害触发");
			}

			base.OnBuffBegin(unitVirtual, sender);
		}

		public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend免疫魔法伤害结束");
			}

			base.OnBuffEnd(unitVirtual);
		}
	}
}
