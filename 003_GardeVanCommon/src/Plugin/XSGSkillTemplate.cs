/*
 * Abstract per-skill logic keyed by GetID, which XSGSkillTemplateManager uses as its map key. Note
 * the argument order: GetSkillDamage takes the attacker first, OnHit takes the hitter first.
 */
namespace GardeVanCommon.Plugin
{
    using CommonAI.Zone;
    using CommonAI.Zone.Instance.Formula;
    using GardeVanCommon.Lua;
    using GardeVanCommon.Zone;

    public abstract class XSGSkillTemplate
    {
        protected XSGSkillTemplate()
        {
        }

        public abstract int GetID();
        public abstract int GetSkillDamage(GardeVanVirtualUnit attacker, GardeVanVirtualUnit hitter, AttackSource source);
        public abstract int OnHit(GardeVanVirtualUnit hitter, GardeVanVirtualUnit attacker, AttackSource source);
    }
}
