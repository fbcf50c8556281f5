/*
 * Lowers a unit's maximum MP by accumulating EffectValue into MPMaxReduceRate. At both begin and
 * end it recomputes MPMax from that total rate and pushes the result to the unit with SetMaxMP.
 * Because MPMax comes from the summed rate, several such buffs stack additively, and ending one
 * recomputes the maximum from what remains.
 */
using CommonAI.Zone.Instance;

namespace GardeVanCommon.Plugin
{
	public class XSGBuff_MPMAXREDUCE:XSGBuffBase
	{
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			unitVirtual.mMirrorProp.MPMaxReduceRate += mProp.EffectValue;
			// The maximum is rebuilt from the rate rather than offset. A rate of 2000 gives (10000
			// - 2000) / 10 = 800, a rate of 0 gives 1000, and integer division turns 1005 into
			// 899.
			unitVirtual.mMirrorProp.MPMax  = (10000 - unitVirtual.mMirrorProp.MPMaxReduceRate) / 10;
			unitVirtual.mUnit.SetMaxMP (unitVirtual.mMirrorProp.MPMax, false);
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(buffBeginFormat,unitVirtual.mUnit.DesName,"怒耗上限减少" , mProp.EffectValue ,"怒耗上限",unitVirtual.mMirrorProp.MPMaxReduceRate);
				XSGLogger.GetInstance ().Log ("当前怒气上限 =" + unitVirtual.mMirrorProp.MPMax.ToString ());
			}

			base.OnBuffBegin (unitVirtual, sender);
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			// Removes this buff's share before recomputing, so the other active reductions still
			// apply.
			unitVirtual.mMirrorProp.MPMaxReduceRate -= mProp.EffectValue;
			unitVirtual.mMirrorProp.MPMax  = (10000 - unitVirtual.mMirrorProp.MPMaxReduceRate) / 10;
			unitVirtual.mUnit.SetMaxMP (unitVirtual.mMirrorProp.MPMax, false);
			
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(buffEndFormat,unitVirtual.mUnit.DesName,"怒耗上限减少" , -mProp.EffectValue ,"怒耗上限",unitVirtual.mMirrorProp.MPMaxReduceRate);
				XSGLogger.GetInstance ().Log ("当前怒气上限 =" + unitVirtual.mMirrorProp.MPMax.ToString ());
			}

			base.OnBuffEnd (unitVirtual);
		}
	}
}
