/*
 * Applies a life-steal buff. On begin it adds the buff's EffectValue to the unit's mirrored
 * AbsorbHP and sends a validate event with that delta. On end it subtracts the value and sends the
 * negated delta.
 */
namespace GardeVanCommon.Plugin
{
    public class XSGBuff_ABSORBHP : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {

            unitVirtual.mMirrorProp.AbsorbHP += mProp.EffectValue;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.AbsorbHP, mProp.EffectValue);
               
            if (XSGLogger.LogEnable)
            {
            XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 吸血改变 = " + mProp.EffectValue.ToString() + "吸血 = " + unitVirtual.mMirrorProp.AbsorbHP.ToString());
            }
            // The base call comes after the change and stores sender in mSender.
            base.OnBuffBegin(unitVirtual, sender);
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {

            // Uses the same mProp.EffectValue as the begin, so if it has not changed in between
            // the pair cancels. With EffectValue 5 and AbsorbHP 10, the value is 15 during the
            // buff and 10 after.
            unitVirtual.mMirrorProp.AbsorbHP -= mProp.EffectValue;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.AbsorbHP, -mProp.EffectValue);
               
            if (XSGLogger.LogEnable)
            {
            XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 吸血改变 = " + mProp.EffectValue.ToString() + "吸血 = " + unitVirtual.mMirrorProp.AbsorbHP.ToString());
            }
            base.OnBuffEnd(unitVirtual);
        }
    }
}
