/*
 * Shifts the unit's mirrored ChangeBuffLifetime by the buff's EffectValue while the buff lasts. It
 * undoes the shift on end and sends a validate event with the delta each time.
 */
using CommonAI.Zone.Instance;

namespace GardeVanCommon.Plugin
{
    public class XSGBuff_ChangeBuffLifetime : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {
            //增加buff的时候

            //更新属性
            unitVirtual.mMirrorProp.ChangeBuffLifetime += (short)mProp.EffectValue;
            // The field receives EffectValue cast to short, which keeps only its low 16 bits,
            // while the event receives the uncast int. For values from -32768 to 32767 the two
            // agree.
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.ChangeBuffLifetime, mProp.EffectValue);
            if (XSGLogger.LogEnable)
            {
              XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 中buff时候改变生命周期" +
                    " 改变 = " + mProp.EffectValue.ToString() + "中buff时候改变生命周期 = " + unitVirtual.mMirrorProp.ChangeBuffLifetime.ToString()); 
            }
            base.OnBuffBegin(unitVirtual, sender);
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
            /*删除buff所增加的功能*/
            //还原属性
            
            unitVirtual.mMirrorProp.ChangeBuffLifetime -= (short)mProp.EffectValue;
            // The end applies the same short cast as the begin, so the two cancel exactly even
            // when the cast changed the value.
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.ChangeBuffLifetime, -mProp.EffectValue);

            if (XSGLogger.LogEnable)
            {
            XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 中buff时候改变生命周期" +
                  " 改变 = " + mProp.EffectValue.ToString() + "中buff时候改变生命周期 = " + unitVirtual.mMirrorProp.ChangeBuffLifetime.ToString()); 
            }
            base.OnBuffEnd(unitVirtual);
        }
    }
}
