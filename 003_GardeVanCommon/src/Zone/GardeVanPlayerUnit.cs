using CommonAI.Zone;
using CommonAI.Zone.Instance;

namespace GardeVanCommon.Zone
{
    /// <summary>
    /// A unit the player steers: the skills it launches come from the player's actions.
    /// </summary>
    public class GardeVanPlayerUnit : GardeVanUnit
    {
        public GardeVanPlayerUnit(InstanceZone zone, UnitInfo info, string name, byte force, int level)
            : base(zone, info, name, force, level)
        {
        }

        /// <summary>
        /// Launches the skill at the hated target, or at itself for a self skill.
        /// </summary>
        public bool PlayerLaunchSkill(int skillID)
        {
            SkillState ss = getSkillState(skillID);
            if (ss == null)
            {
                return false;
            }
            InstanceUnit target = ss.Data.ExpectTarget == SkillTemplate.CastTarget.Self ? this : mHateSystem.GetHated();
            return launchSkill(skillID, target);
        }
    }
}
