/*
 * Raises a unit's maximum HP for the buff's lifetime, either by a flat amount or by a percentage
 * of the unit's base HPMax, and moves current HP with it. Begin computes the delta once and stores
 * it in finalEffect. End removes that stored delta, so end must follow begin on the same instance.
 */
using System;
using System.Linq;

namespace GardeVanCommon.Plugin
{
	public class XSGBuff_HPMAX:XSGBuffBase
	{
		/// <summary>
		/// Holds the delta applied at begin, so end removes the same amount even if the base HPMax
		/// has changed since.
		/// </summary>
		int finalEffect = 0;
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			if (mProp.IsPercent)
			{
				// EffectValue is in ten-thousandths: 1500 becomes 0.15, so a base HPMax of 1000
				// gives floor(150) = 150.
				float pctBonus = mProp.EffectValue / 10000f;
				finalEffect = (int)Math.Floor(unitVirtual.mProp.HPMax * pctBonus);
			}else
			{
				finalEffect = mProp.EffectValue;
			}

			unitVirtual.mMirrorProp.HPMax = unitVirtual.mMirrorProp.HPMax + finalEffect;
			unitVirtual.mUnit.SetMaxHP (unitVirtual.mMirrorProp.HPMax, false);
			unitVirtual.mUnit.SendValidateUniquePropertyEvent (XSGValidatePropertyEvent.BaseProperty.HPMax, finalEffect);
            
			// Current HP rises by the same delta, so a unit at 800/1000 goes to 950/1150.
			int currentHP = unitVirtual.mUnit.current_hp;
			currentHP += finalEffect;
			unitVirtual.mUnit.set_current_hp(currentHP);//血上限增益的同时血量也应该改变
			unitVirtual.mUnit.SendValidateUniqueHPChangeEvent(XSGValidateHPEvent.HPChange.Modify, finalEffect);

			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin生命上限改变，生命上限 = " + unitVirtual.mUnit.max_hp.ToString()
									+ "当前生命 = " + unitVirtual.mUnit.current_hp.ToString());
			}
			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			unitVirtual.mMirrorProp.HPMax = unitVirtual.mMirrorProp.HPMax - finalEffect;
			unitVirtual.mUnit.SetMaxHP (unitVirtual.mMirrorProp.HPMax, false);
			unitVirtual.mUnit.SendValidateUniquePropertyEvent (XSGValidatePropertyEvent.BaseProperty.HPMax, -finalEffect);

			int currentHP = unitVirtual.mUnit.current_hp;
			// Current HP is clamped to the lowered maximum instead of having the delta subtracted.
			// At 1100/1150, dropping to 1000 gives 1000; at 900 it stays at 900.
			currentHP = Math.Min(currentHP, unitVirtual.mMirrorProp.HPMax);
			unitVirtual.mUnit.SendValidateUniqueHPChangeEvent(XSGValidateHPEvent.HPChange.Set, currentHP);
			unitVirtual.mUnit.set_current_hp(currentHP);
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend生命上限改变，生命上限 = " + unitVirtual.mUnit.max_hp.ToString()
									+ "当前生命 = " + unitVirtual.mUnit.current_hp.ToString());
			}
			base.OnBuffEnd (unitVirtual);
		}
	}
}
