/*
 * Adds EffectValue to the unit's mirrored magicHurtPoro while the buff lasts and subtracts it
 * again at end. Each change is reported as a signed delta through the validation event.
 */
namespace GardeVanCommon.Plugin
{
	public class XSGBuff_MAGIC_HURT_PORO:XSGBuffBase
	{
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			unitVirtual.mMirrorProp.magicHurtPoro += mProp.EffectValue;
			unitVirtual.mUnit.SendValidateUniquePropertyEvent (XSGValidatePropertyEvent.BaseProperty.MagicHurtPoro, mProp.EffectValue);
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance ().Log (unitVirtual.mInfo.Name + "buffbegin 攻击者魔法伤害百分比改变 = " + mProp.EffectValue.ToString () + "魔法伤害百分比 = " + unitVirtual.mMirrorProp.magicHurtPoro.ToString ());
			}

			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			// Undoes the begin step with the same value; for example, 1000 + 500 = 1500 returns to
			// 1000 here.
			unitVirtual.mMirrorProp.magicHurtPoro -= mProp.EffectValue;
			unitVirtual.mUnit.SendValidateUniquePropertyEvent (XSGValidatePropertyEvent.BaseProperty.MagicHurtPoro, -mProp.EffectValue);
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance ().Log (unitVirtual.mInfo.Name + "buffend 攻击者魔法伤害百分比改变 = " + mProp.EffectValue.ToString () + "魔法伤害百分比 = " + unitVirtual.mMirrorProp.magicHurtPoro.ToString ());
			}

			base.OnBuffEnd (unitVirtual);
		}
	}
}
