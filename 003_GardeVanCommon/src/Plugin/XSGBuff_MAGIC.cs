/*
 * Raises a unit's MagicAttack by a flat or percentage amount while the buff lasts. The delta is
 * computed at begin and stored in finalEffect. End subtracts that stored delta, so the amount
 * removed matches the amount added even if the base value changes in between.
 */
using System;
using System.Linq;

namespace GardeVanCommon.Plugin
{
	public class XSGBuff_MAGIC:XSGBuffBase
	{
		/// <summary>
		/// Delta from the latest begin call, used by end to undo it.
		/// </summary>
		int finalEffect = 0;
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			if (mProp.IsPercent)
			{
				// Percentage is in ten-thousandths: EffectValue 2500 on a base MagicAttack of 500
				// gives floor(125) = 125.
				float pctBonus = mProp.EffectValue / 10000f;
				finalEffect = (int)Math.Floor(unitVirtual.mProp.MagicAttack * pctBonus);
			}else
			{
				finalEffect = mProp.EffectValue;
			}
			unitVirtual.mMirrorProp.MagicAttack += finalEffect;
			unitVirtual.mUnit.SendValidateUniquePropertyEvent (XSGValidatePropertyEvent.BaseProperty.MagicAttack, finalEffect);
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance ().Log ("buff begin : " + unitVirtual.mInfo.Name + " 智力改变" + finalEffect.ToString () + "现有智力 = " + unitVirtual.mMirrorProp.MagicAttack.ToString ());
			}
			base.OnBuffBegin (unitVirtual, sender);
		}
		
		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			unitVirtual.mMirrorProp.MagicAttack -= finalEffect;
			// Keeps MagicAttack at 1 or more after the removal; for example, 5 - 8 leaves 1, not
			// -3.
			unitVirtual.mMirrorProp.MagicAttack = Math.Max(unitVirtual.mMirrorProp.MagicAttack,1);
			unitVirtual.mUnit.SendValidateUniquePropertyEvent (XSGValidatePropertyEvent.BaseProperty.MagicAttack, -finalEffect);
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance ().Log ("buff end : " + unitVirtual.mInfo.Name + " 智力改变" + finalEffect.ToString () + "现有智力 = " + unitVirtual.mMirrorProp.MagicAttack.ToString ());
			}
			base.OnBuffEnd (unitVirtual);
		}
	}
}
