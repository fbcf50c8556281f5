/*
 * Raises the unit's mirrored ExtraReduceDamage by the buff's EffectValue, cast to short, when the
 * buff begins, and lowers it by the same amount when it ends.
 */
namespace GardeVanCommon.Plugin
{
    public class XSGBuff_ExtraReduceDamage : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {
            //增加buff的时候

            //更新属性
            unitVirtual.mMirrorProp.ExtraReduceDamage += (short)mProp.EffectValue;
            // No validate event is sent, so of the unit's state only the mirrored field changes.
            if (XSGLogger.LogEnable)
            {
               XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 受击者最终承受伤害额外减少改变 = " + mProp.EffectValue.ToString() + "闪避 = " + unitVirtual.mMirrorProp.ExtraReduceDamage.ToString());
            }
            base.OnBuffBegin(unitVirtual, sender);
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
            /*删除buff所增加的功能*/

            //还原属性
            unitVirtual.mMirrorProp.ExtraReduceDamage -= (short)mProp.EffectValue;
            if (XSGLogger.LogEnable)
            {
               XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 受击者最终承受伤害额外减少改变 = " + mProp.EffectValue.ToString() + "闪避 = " + unitVirtual.mMirrorProp.ExtraReduceDamage.ToString());
            }
            base.OnBuffEnd(unitVirtual);
        }

    }
}
