/*
 * Applies a flat physical-defense change for as long as the buff lasts. OnBuffBegin adds
 * EffectValue to the mirrored PhysicsDefense and reports that delta through the validation event.
 * OnBuffEnd subtracts the same value and reports its negation, so a begin followed by an end
 * leaves the stat where it started.
 */
namespace GardeVanCommon.Plugin
{
	public class XSGBuff_ARMOR:XSGBuffBase
	{
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			unitVirtual.mMirrorProp.PhysicsDefense += mProp.EffectValue;
			unitVirtual.mUnit.SendValidateUniquePropertyEvent (XSGValidatePropertyEvent.BaseProperty.PhysicsDefense, mProp.EffectValue);
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 物理护甲改变 = " + mProp.EffectValue.ToString() + "物理护甲 = " + unitVirtual.mMirrorProp.PhysicsDefense.ToString());
			}

			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			// Removes exactly what begin added, e.g. 300 + 50 = 350 at begin and back to 300 here.
			unitVirtual.mMirrorProp.PhysicsDefense -= mProp.EffectValue;
			unitVirtual.mUnit.SendValidateUniquePropertyEvent (XSGValidatePropertyEvent.BaseProperty.PhysicsDefense, -mProp.EffectValue);
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 物理护甲改变 = " + mProp.EffectValue.ToString() + "物理护甲 = " + unitVirtual.mMirrorProp.PhysicsDefense.ToString());
			}
			base.OnBuffEnd (unitVirtual);
		}
	}
}
