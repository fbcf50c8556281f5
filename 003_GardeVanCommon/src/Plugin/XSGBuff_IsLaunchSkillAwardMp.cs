/*
 * Turns off the unit's mirrored IsLaunchSkillAwardMP flag while the buff lasts. Begin sets it
 * false and sends a validate event with 0; end sets it true and sends 1.
 */
using CommonAI.Zone.Instance;

namespace GardeVanCommon.Plugin
{
    public class XSGBuff_IsLaunchSkillAwardMP : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {
            unitVirtual.mMirrorProp.IsLaunchSkillAwardMP = false;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.IsLaunchSkillAwardMP, 0);
            if (XSGLogger.LogEnable)
            {
               XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 主动释放技能获得怒气属性改变为 = " + unitVirtual.mMirrorProp.IsLaunchSkillAwardMP.ToString());
            }
            base.OnBuffBegin(unitVirtual, sender);
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
            // A plain assignment, not a count. If two of these buffs overlap, the first to end
            // turns the flag back on while the other is still active.
            unitVirtual.mMirrorProp.IsLaunchSkillAwardMP = true;
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.IsLaunchSkillAwardMP, 1);
            if (XSGLogger.LogEnable)
            {
              XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 主动释放技能获得怒气属性改变为 = " + unitVirtual.mMirrorProp.IsLaunchSkillAwardMP.ToString());
            }
            base.OnBuffEnd(unitVirtual);
        }
    }
}
