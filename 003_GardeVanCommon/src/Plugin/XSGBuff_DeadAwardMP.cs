/*
 * Raises the unit's mirrored DeadAwardMP by the buff's EffectValue, cast to short, on begin and
 * sends a validate event with the uncast value. On end it undoes both, unless the unit is dead.
 */
using CommonAI.Zone.Instance;

namespace GardeVanCommon.Plugin
{
    public class XSGBuff_DeadAwardMP : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {
            //增加buff的时候

            //更新属性
            unitVirtual.mMirrorProp.DeadAwardMP += (short)mProp.EffectValue;
            // The short cast above trims EffectValue to 16 bits for the field, while this event
            // gets the full int.
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.DeadAwardMP, mProp.EffectValue);
            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 死亡时候击杀者获得怒气几率" +
                    " 改变 = " + mProp.EffectValue.ToString() + " 死亡时候击杀者获得怒气几率 = " + unitVirtual.mMirrorProp.DeadAwardMP.ToString());
            }
            base.OnBuffBegin(unitVirtual, sender);
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
            /*删除buff所增加的功能*/
            //还原属性
            //当前是否死亡  死亡时候系统会还原增加的所有属性 不需要在做这个处理
            if (unitVirtual.mUnit.IsDead) { return; }
            // Reached only for a living unit. With EffectValue 20 on a dead unit, the field keeps
            // its raised value, no negative event is sent, and base.OnBuffEnd is skipped.
            unitVirtual.mMirrorProp.DeadAwardMP -= (short)mProp.EffectValue;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.DeadAwardMP, -mProp.EffectValue);

            if (XSGLogger.LogEnable)
            {
            XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 死亡时候击杀者获得怒气几率 改变 = " + mProp.EffectValue.ToString() + " 死亡时候击杀者获得怒气几率 = " + unitVirtual.mMirrorProp.DeadAwardMP.ToString());
            }
            base.OnBuffEnd(unitVirtual);
        }
    }
}
