/*
 * Keeps, for one owner unit, the lists of living allies and enemies in its zone and the target it
 * is attacking, and answers the selectors that skills use to pick a unit from either list.
 * GetHated picks the target in priority order: a live taunt sender, then the kept target, then the
 * closest unit after a full rebuild. FreshHateList rebuilds both lists and gives every enemy a
 * base hate of zero, so ordering by Compare falls back to distance until something adds hate. The
 * list getters drop inactive units and then return the stored list itself, so every caller shares
 * that one instance.
 */
using System;
using System.Collections.Generic;
using CommonAI.Zone.Helper;
using CommonAI.Zone.Instance;
using GardeVanCommon.Plugin;

namespace GardeVanCommon.Zone
{
    /// <summary>
    /// A unit's view of the battle: its allies, its enemies and its current target. The bool of
    /// each selector picks the enemy list (true) or the ally list (false).
    /// </summary>
    public class GardeVanHateSystem : HateSystem
    {
        private readonly List<GardeVanUnit> mAllianceList = new List<GardeVanUnit>();
        private readonly List<GardeVanUnit> mEnemyList = new List<GardeVanUnit>();
        /// <summary>
        /// When true, GetHated drops the kept target and picks again on every call.
        /// </summary>
        private bool mRealTimeFresh = false;
        /// <summary>
        /// Set by every GetClosestUnit call, null results included, and read back by
        /// GetLastClosestUnit.
        /// </summary>
        private InstanceUnit mLastClosestUnit = null;

        /// <summary>
        /// The chosen target, kept until it falls or the list is refreshed in real time.
        /// </summary>
        public InstanceUnit targetInsUnit;

        public GardeVanHateSystem(InstanceUnit owner)
            : base(owner)
        {
        }

        private GardeVanVirtualUnit OwnerVirtual
        {
            // Precondition: the owner is a GardeVanUnit, and SetVirtual has run before the first
            // GetHated call.
            get { return (Owner as GardeVanUnit).GetVirtual(); }
        }

        /// <summary>
        /// A taunt forces its sender; a confused unit picks among its allies.
        /// </summary>
        public override InstanceUnit GetHated()
        {
            GardeVanVirtualUnit v = OwnerVirtual;
            XSGBuff_SCOFF scoff = v.GetScoffBuff();
            if (scoff != null && scoff.mSender != null && scoff.mSender.mUnit.IsActive)
            {
                return scoff.mSender.mUnit;
            }
            // Without real-time refresh a living target is kept, so the lists are rebuilt here
            // only when the target has fallen or none is set.
            if (targetInsUnit != null && targetInsUnit.IsActive && !mRealTimeFresh)
            {
                return targetInsUnit;
            }
            FreshHateList();
            // The NOCONTROL buff switches lists: a normal unit picks its closest enemy, and a unit
            // with that buff picks its closest ally. A null result is kept as well, so the next
            // call rebuilds again.
            targetInsUnit = GetClosestUnit(!v.hasNOCONTROLBuff);
            return targetInsUnit;
        }

        /// <summary>
        /// Rebuilds both lists from the living units of the zone.
        /// </summary>
        public void FreshHateList()
        {
            mAllianceList.Clear();
            mEnemyList.Clear();
            // Also clears the base hate table, so each rebuild starts every enemy from zero hate.
            Clear();
            foreach (InstanceUnit u in Owner.Parent.Units)
            {
                GardeVanUnit gu = u as GardeVanUnit;
                // Skips the owner itself, inactive units and units of other classes; the rest are
                // split by force.
                if (gu == null || gu == Owner || !gu.IsActive)
                {
                    continue;
                }
                if (gu.Force == Owner.Force)
                {
                    mAllianceList.Add(gu);
                }
                else
                {
                    mEnemyList.Add(gu);
                    AddHate(gu, 0);
                }
            }
        }

        /// <summary>
        /// More hate first, then the nearer unit.
        /// </summary>
        public override int Compare(HateInfo a, HateInfo b)
        {
            // The arguments are swapped so that higher hate sorts first: with a at 5 and b at 3
            // this gives 3.CompareTo(5) = -1, which puts a ahead.
            int c = b.HateValue.CompareTo(a.HateValue);
            if (c != 0)
            {
                return c;
            }
            // With equal hate the nearer unit comes first, so a unit at 2.0 sorts before one at
            // 7.5.
            return Distance(a.Unit).CompareTo(Distance(b.Unit));
        }

        public void InitFirstTarget()
        {
            FreshHateList();
            // Always picks from the enemy list, whatever buffs the owner has.
            targetInsUnit = GetClosestUnit(true);
        }

        public void setRealTimeFresh(bool fresh)
        {
            mRealTimeFresh = fresh;
        }

        public void AddAllianceUnit(GardeVanUnit unit)
        {
            // Adding ignores a unit already in the list, so each unit appears at most once until
            // the next FreshHateList replaces the contents.
            if (!mAllianceList.Contains(unit)) mAllianceList.Add(unit);
        }

        public bool AllianceListContainUnit(GardeVanUnit unit)
        {
            return mAllianceList.Contains(unit);
        }

        public void RemoveAllianceUnit(GardeVanUnit unit)
        {
            mAllianceList.Remove(unit);
        }

        public void AddEnemyUnit(GardeVanUnit unit)
        {
            if (!mEnemyList.Contains(unit)) mEnemyList.Add(unit);
        }

        public bool EnemyListContainUnit(GardeVanUnit unit)
        {
            return mEnemyList.Contains(unit);
        }

        public void RemoveEnemyUnit(GardeVanUnit unit)
        {
            mEnemyList.Remove(unit);
        }

        public List<GardeVanUnit> GetAllianceUnitList()
        {
            // Removes inactive units in place and then returns the stored list itself.
            mAllianceList.RemoveAll(u => !u.IsActive);
            return mAllianceList;
        }

        public List<GardeVanUnit> GetEnemyUnitList()
        {
            mEnemyList.RemoveAll(u => !u.IsActive);
            return mEnemyList;
        }

        private List<GardeVanUnit> Pick(bool isEnemy)
        {
            return isEnemy ? GetEnemyUnitList() : GetAllianceUnitList();
        }

        private float Distance(InstanceUnit u)
        {
            return InstanceZoneObject.Dist(Owner.X, Owner.Y, u.X, u.Y);
        }

        // The first unit with the least key; null for an empty list.
        private GardeVanUnit Least(bool isEnemy, Func<GardeVanUnit, float> key)
        {
            GardeVanUnit best = null;
            foreach (GardeVanUnit u in Pick(isEnemy))
            {
                // The strict less-than keeps the first of several equal keys, and selectors negate
                // a key to get the largest. For distances 4, 9 and 9, GetFarestUnit compares -4,
                // -9 and -9 and returns the first unit at 9.
                if (best == null || key(u) < key(best)) best = u;
            }
            return best;
        }

        public GardeVanUnit GetWeakestUnit(bool isEnemy)
        {
            return Least(isEnemy, u => u.CurrentHP);
        }

        public GardeVanUnit GetFarestUnit(bool isEnemy)
        {
            return Least(isEnemy, u => -Distance(u));
        }

        public GardeVanUnit GetClosestUnit(bool isEnemy)
        {
            // Least takes the Distance method directly as its key.
            GardeVanUnit u = Least(isEnemy, Distance);
            mLastClosestUnit = u;
            return u;
        }

        public InstanceUnit GetLastClosestUnit()
        {
            return mLastClosestUnit;
        }

        public GardeVanUnit GetRandomUnit(bool isEnemy)
        {
            List<GardeVanUnit> list = Pick(isEnemy);
            // One draw from the owner's random source per call; an empty list gives null without a
            // draw.
            return list.Count == 0 ? null : list[Owner.RandomN.Next(list.Count)];
        }

        public GardeVanUnit GetMP1STUnit(bool isEnemy)
        {
            return Least(isEnemy, u => -u.CurrentMP);
        }

        public GardeVanUnit GetMPLastUnit(bool isEnemy)
        {
            return Least(isEnemy, u => u.CurrentMP);
        }

        public GardeVanUnit GetMagic1STUnit(bool isEnemy)
        {
            return Least(isEnemy, u => -u.GetVirtual().mMirrorProp.MagicAttack);
        }

        public GardeVanUnit GetCombatValue1STUnit(bool isEnemy)
        {
            return Least(isEnemy, u => -u.GetVirtual().mMirrorProp.combatValue);
        }

        public GardeVanUnit GetAppointIndexUnit(bool isEnemy, int index)
        {
            List<GardeVanUnit> list = Pick(isEnemy);
            // index counts positions in the pruned list, so the same index can point at a
            // different unit once a unit has died; an index out of range gives null.
            return index >= 0 && index < list.Count ? list[index] : null;
        }

        /// <summary>
        /// Units whose physical attack is at least their magic attack.
        /// </summary>
        public List<GardeVanUnit> GetPowerUnitList(bool isEnemy)
        {
            // Equal attacks count as power, and GetMagicUnitList takes only a strictly greater
            // magic attack, so every unit falls into exactly one of the two lists.
            return Pick(isEnemy).FindAll(u => u.GetVirtual().mMirrorProp.PhysicsAttack >= u.GetVirtual().mMirrorProp.MagicAttack);
        }

        public List<GardeVanUnit> GetMagicUnitList(bool isEnemy)
        {
            return Pick(isEnemy).FindAll(u => u.GetVirtual().mMirrorProp.MagicAttack > u.GetVirtual().mMirrorProp.PhysicsAttack);
        }
    }
}
