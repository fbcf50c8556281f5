/*
 * Static helpers run while resolving a hit: critical resolution, hit tips and MP gain, life steal,
 * MP steal, unit template lookup, and stat caps read from the "skillTemplate" Lua script. The
 * armour, resist and crit caps ask the script on every call. The minimum hit rate is cached in a
 * static field that uses 10000 as its "not loaded yet" marker.
 */
namespace GardeVanCommon.Plugin
{
    using System;

    using CommonAI.Zone;
    using CommonAI.Zone.Instance.Formula;
    using GardeVanCommon.Lua;
    using GardeVanCommon.Zone;

    public class XSGSkillTemplateHelper
    {
        public XSGSkillTemplateHelper()
        {
        }

        /// <summary>
        /// Rolls a crit through XSGFormulaHelper, then lets the attacker's pending
        /// mustCritNextAction force one. The force applies only when the script's GenMustCrit
        /// returns false for this skill ID. With the flag set and GenMustCrit false the hit always
        /// crits; with GenMustCrit true the roll alone decides.
        /// </summary>
        public static float CalCriticalDamage(float damage, GardeVanVirtualUnit hitter, GardeVanVirtualUnit attacker, AttackSource source)
        {
            ILuaState state = LuaFactory.Instance.Load("skillTemplate");
            bool isCritical = XSGFormulaHelper.GetInstance().IsCritical(attacker, hitter, source);
            int skillID = (source.Attack.Properties as GardeVanAttackProperties).fromSkillID;
            // The script result is cast straight to bool. Unlike the cap readers, a script error
            // or a non-bool result is not caught here.
            bool skillGrantsMustCrit = (bool) state.GetFunction("GenMustCrit").Call(new object[] { skillID });
            if (attacker.mMirrorProp.mustCritNextAction && !skillGrantsMustCrit)
            {
                isCritical = true;
            }
            if (isCritical)
            {
                // Only ever set to true here, so a source already flagged stays flagged after a
                // non-crit. The damage is truncated to int before the critical formula is applied.
                source.OutIsCritical = true;
                damage = XSGFormulaHelper.GetInstance().GetCriticalDamage((int) damage, attacker, hitter, source);
            }
            return damage;
        }

        /// <summary>
        /// Absorb and immunity results only queue a tip on the hitter. A normal hit grants MP only
        /// when damage is positive. Any other status does nothing.
        /// </summary>
        public static void SendTipsAndMP(GardeVanVirtualUnit.UnitBattleStatus status, int damage, GardeVanVirtualUnit hitter, GardeVanVirtualUnit attacker, AttackSource source)
        {
            switch (status)
            {
                case GardeVanVirtualUnit.UnitBattleStatus.eABSORB:
                    hitter.mUnit.QueueXSGTipsEvent("absorb");
                    break;

                case GardeVanVirtualUnit.UnitBattleStatus.eImmunity:
                    hitter.mUnit.QueueXSGTipsEvent("immunity");
                    break;

                case GardeVanVirtualUnit.UnitBattleStatus.eHitAble:
                    if (damage > 0)
                    {
                        int addMP = XSGFormulaHelper.GetInstance().GetUnitHitedAddMP(hitter, damage);
                        hitter.mUnit.mp += addMP;
                        hitter.mUnit.SendValidateUniqueMPChangeEvent(XSGValidateMPEvent.MPChange.Hit, addMP);
                    }
                    break;
            }
        }

        /// <summary>
        /// Heals the attacker by AbsorbHP ten-thousandths of the damage, for any attack type except
        /// MAGIC. For example, AbsorbHP 2500 with damage 400 gives 100 HP. With damage 3 the result
        /// truncates to 0, so no heal or event happens. Sources whose Properties are not
        /// GardeVanAttackProperties are skipped.
        /// </summary>
        public static void AttckAbsorbHPCheck(AttackSource source, GardeVanVirtualUnit attacker, int damage)
        {
            int absorbHP = attacker.mMirrorProp.AbsorbHP;
            if (absorbHP > 0)
            {
                GardeVanAttackProperties properties = source.Attack.Properties as GardeVanAttackProperties;
                if (properties != null)
                {
                    if (properties.attackPropType != GardeVanAttackProperties.GardeVanAttackPropType.MAGIC)
                    {
                        float absorbRate = absorbHP / 10000f;
                        int absorbedHP = (int) (damage * absorbRate);
                        if (absorbedHP > 0)
                        {
                            attacker.mUnit.hp += absorbedHP;
                            attacker.mUnit.QueueXSGFloatingNumberEvent(absorbedHP);
                            attacker.mUnit.SendValidateAbsorbHPEvent(absorbedHP, damage, absorbHP);
                            attacker.mUnit.SendValidateUniqueHPChangeEvent(XSGValidateHPEvent.HPChange.Absorb, absorbedHP);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves a flat StealMP amount from hitter to attacker, regardless of damage, and clamps it
        /// to the hitter's CurrentMP. For example, StealMP 300 against a hitter holding 120 moves
        /// 120. If the hitter holds 0, the events are still sent with 0.
        /// </summary>
        public static void AttackStealMPCheck(AttackSource source, GardeVanVirtualUnit attacker, GardeVanVirtualUnit hitter, int damage)
        {
            int stealMP = attacker.mMirrorProp.StealMP;
            if (stealMP > 0)
            {
                int currentMP = hitter.mUnit.CurrentMP;
                if (stealMP > currentMP)
                {
                    stealMP = currentMP;
                }
                hitter.mUnit.mp -= stealMP;
                hitter.mUnit.SendValidateUniqueMPChangeEvent(XSGValidateMPEvent.MPChange.Steal, -stealMP);
                hitter.mUnit.QueueXSGMPChangeEvent(-stealMP);
                attacker.mUnit.mp += stealMP;
                attacker.mUnit.QueueXSGMPChangeEvent(stealMP);
                attacker.mUnit.SendValidateUniqueMPChangeEvent(XSGValidateMPEvent.MPChange.Steal, stealMP);
            }
        }

        public static UnitInfo GetUnitInfoByID(int id)
        {
            var dataRoot = XSGFormulaHelper.DataRoot;
            UnitInfo unit = dataRoot.Templates.getUnit(id);
            // Returns a clone, so callers can modify the result without changing the shared
            // template.
            return (unit.Clone() as UnitInfo);
        }

        /// <summary>
        /// These cap readers ask the script on every call. If the script fails, they log the error
        /// and fall back to 6600.
        /// </summary>
        public static int GetMaxArmorLimit()
        {
            int limit;
            try
            {
                ILuaState state = LuaFactory.Instance.Load("skillTemplate");
                // The script's result is unboxed as a double and truncated to int. Any other
                // return type throws, which falls through to the catch and its 6600 fallback.
                limit = (int) ((double) state.GetFunction("GetMaxArmorLimit").Call(new object[0]));
            }
            catch (Exception exception)
            {
                XSGLogger.Instance.LogError("lua skillTemplate GetMaxArmorLimit call {0}", exception);
                return 6600;
            }
            return limit;
        }

        public static int GetMaxResistLimit()
        {
            int limit;
            try
            {
                ILuaState state = LuaFactory.Instance.Load("skillTemplate");
                limit = (int) ((double) state.GetFunction("GetMaxResistLimit").Call(new object[0]));
            }
            catch (Exception exception)
            {
                XSGLogger.Instance.LogError("lua skillTemplate GetMaxResistLimit call {0}", exception);
                return 6600;
            }
            return limit;
        }

        public static int GetMaxCritRateLimit()
        {
            int limit;
            try
            {
                ILuaState state = LuaFactory.Instance.Load("skillTemplate");
                limit = (int) ((double) state.GetFunction("GetMaxCritRateLimit").Call(new object[0]));
            }
            catch (Exception exception)
            {
                XSGLogger.Instance.LogError("lua skillTemplate GetMaxCritRateLimit call {0}", exception);
                return 6600;
            }
            return limit;
        }

        /// <summary>
        /// Loads once and caches in MinHitRate. A failure stores 2500, so the script is not
        /// retried. If the script itself returns 10000 or more, the cache still reads as unloaded
        /// and the script is called again each time.
        /// </summary>
        public static int GetMinHitRateLimit()
        {
            if (MinHitRate >= 10000f)
            {
                try
                {
                    ILuaState state = LuaFactory.Instance.Load("skillTemplate");
                    MinHitRate = (int) ((double) state.GetFunction("GetMinHitRateLimit").Call(new object[0]));
                }
                catch (Exception exception)
                {
                    XSGLogger.Instance.LogError("lua skillTemplate GetMinHitRateLimit call {0}", exception);
                    MinHitRate = 2500;
                }
            }
            return MinHitRate;
        }

        /// <summary>
        /// Public and writable. Setting it back to 10000 forces the next GetMinHitRateLimit call to
        /// reload from the script.
        /// </summary>
        public static int MinHitRate = 10000;
    }
}
