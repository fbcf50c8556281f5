namespace GardeVanCommon.Plugin
{
    using CommonAI.Zone.Instance.Formula;

    /// <summary>
    /// Template 0, the fallback for a hit with no skill script: a plain attack by the attack's
    /// type, or a heal between allies.
    /// </summary>
    public class XSGSkillTemplate_0 : XSGSkillTemplate
    {
        public override int GetID()
        {
            return 0;
        }

        /// <summary>
        /// The attack's own value adds to the attacker's stat. Allies heal, so the result is
        /// negative, unless the attacker is confused.
        /// </summary>
        public override int GetSkillDamage(GardeVanVirtualUnit attacker, GardeVanVirtualUnit hitter, AttackSource source)
        {
            GardeVanAttackProperties prop = source.Attack.Properties as GardeVanAttackProperties;
            if (attacker.mUnit.Force == hitter.mUnit.Force && !attacker.HasNOCONTROLBuff())
            {
                return -hitter.GetRecValue(attacker.mMirrorProp.MagicAttack + source.Attack.Attack, attacker, hitter);
            }
            if (prop.attackPropType == GardeVanAttackProperties.GardeVanAttackPropType.MAGIC)
            {
                return hitter.GetMagicDamage(attacker.mMirrorProp.MagicAttack + source.Attack.Attack, attacker, hitter);
            }
            return hitter.GetPhyDamage(attacker.mMirrorProp.PhysicsAttack + source.Attack.Attack, attacker, hitter);
        }

        /// <summary>
        /// Miss or dodge first, then the damage, crit, buff effects and HP lock, then rage, life
        /// drain, rage steal and reflection.
        /// </summary>
        public override int OnHit(GardeVanVirtualUnit hitter, GardeVanVirtualUnit attacker, AttackSource source)
        {
            GardeVanVirtualUnit.UnitBattleStatus status = XSGFormulaHelper.GetInstance().IsMissHit(attacker, hitter, source);
            if (status == GardeVanVirtualUnit.UnitBattleStatus.eMiss || status == GardeVanVirtualUnit.UnitBattleStatus.eDodge)
            {
                hitter.mUnit.QueueXSGTipsEvent(status == GardeVanVirtualUnit.UnitBattleStatus.eMiss ? "miss" : "dodge");
                source.OutIsDamage = false;
                return 0;
            }
            int damage = GetSkillDamage(attacker, hitter, source);
            if (damage < 0)
            {
                return damage;
            }
            if (XSGFormulaHelper.GetInstance().IsCritical(attacker, hitter, source))
            {
                source.OutIsCritical = true;
                damage = XSGFormulaHelper.GetInstance().GetCriticalDamage(damage, attacker, hitter, source);
            }
            object[] effects = hitter.CalBuffEffect(attacker, source, damage);
            damage = (int)effects[0];
            status = (GardeVanVirtualUnit.UnitBattleStatus)effects[1];
            damage = (int)hitter.CalHPLockEffect(damage);
            XSGSkillTemplateHelper.SendTipsAndMP(status, damage, hitter, attacker, source);
            if (damage > 0)
            {
                XSGSkillTemplateHelper.AttckAbsorbHPCheck(source, attacker, damage);
                XSGSkillTemplateHelper.AttackStealMPCheck(source, attacker, hitter, damage);
                XSGFormulaHelper.GetInstance().CalIronMaidenDamage(damage, attacker, hitter, source);
            }
            return damage;
        }
    }
}
