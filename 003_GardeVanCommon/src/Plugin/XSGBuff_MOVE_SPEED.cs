/*
 * Changes a unit's move-speed rate by EffectValue during the buff. Each step computes a new total
 * from the mirrored rate and hands it to ChangeMoveSpeedRate instead of writing the mirror field
 * here. The signed delta is sent through the validation event.
 */
namespace GardeVanCommon.Plugin
{
	public class XSGBuff_MOVE_SPEED:XSGBuffBase
	{
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			// The total is the current rate plus EffectValue; for example, 500 + 200 gives 700.
			int tempTotal = unitVirtual.mMirrorProp.MoveSpeedRate + mProp.EffectValue;
			unitVirtual.mUnit.SendValidateUniquePropertyEvent (XSGValidatePropertyEvent.BaseProperty.MoveSpeedRate, mProp.EffectValue);
			unitVirtual.ChangeMoveSpeedRate(tempTotal);
			
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance ().Log (unitVirtual.mInfo.Name + "buffbegin 被攻击者移动速度改变 = " + mProp.EffectValue.ToString () + "移动速度 = " + unitVirtual.mMirrorProp.MoveSpeedRate.ToString ());
			}

			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			// Subtracts the same EffectValue, so 700 goes back to 500 if nothing else changed the
			// rate in between.
			int tempTotal = unitVirtual.mMirrorProp.MoveSpeedRate - mProp.EffectValue;
			unitVirtual.mUnit.SendValidateUniquePropertyEvent (XSGValidatePropertyEvent.BaseProperty.MoveSpeedRate, -mProp.EffectValue);
			unitVirtual.ChangeMoveSpeedRate(tempTotal);
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance ().Log (unitVirtual.mInfo.Name + "buffend 被攻击者移动速度改变 = " + mProp.EffectValue.ToString () + "移动速度 = " + unitVirtual.mMirrorProp.MoveSpeedRate.ToString ());
			}

			base.OnBuffEnd (unitVirtual);
		}
	}
}
