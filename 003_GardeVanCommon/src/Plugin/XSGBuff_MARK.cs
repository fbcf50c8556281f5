/*
 * Only logs, printing EffectValue as the mark ID at begin and at end. Both overrides then pass
 * control to the base buff handling.
 */
namespace GardeVanCommon.Plugin
{
	public class XSGBuff_MARK:XSGBuffBase
	{
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance ().Log (unitVirtual.mInfo.Name + "buffbegin 中标记BUFF触发，标记ID =  " + mProp.EffectValue.ToString ());
			}
			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance ().Log (unitVirtual.mInfo.Name + "buffend 标记BUFF解除，标记ID =  " + mProp.EffectValue.ToString ());
			}
			base.OnBuffEnd (unitVirtual);
		}
	}
}
