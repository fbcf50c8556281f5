/*
 * A general on the battlefield, adding the plug-in's combat rules to the engine unit. These rules
 * cover when a skill may launch and what it does to rage, which buffs the virtual unit admits,
 * which unit summoned this one, and a guard state that fights on its own. Each tick, onUpdate
 * refreshes the virtual unit, the hate lists and the halos, counts down the launch wait and, with
 * auto guard on, switches an idle unit to guarding. Display and validation records go out as
 * object events on the parent zone, but the ordinary HP records of a tick collect in one pending
 * event that FlushValidateEvents sends. SetVirtual must run before any update or skill, since
 * nearly every rule reads the virtual unit.
 */
using System;
using System.Collections.Generic;
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using GardeVanCommon.Plugin;

namespace GardeVanCommon.Zone
{
    /// <summary>
    /// A general on the battlefield: the engine's unit with the plug-in's rules, events and
    /// validation records.
    /// </summary>
    public class GardeVanUnit : InstanceUnit
    {
        /// <summary>
        /// Static, so one setting covers every unit, and each unit reads it on every update.
        /// </summary>
        private static bool mUseAutoGuard = true;

        /// <summary>
        /// When on, an idle unit guards by itself: it takes its hated target and fights it.
        /// </summary>
        public static void UseAutoGuard(bool use)
        {
            mUseAutoGuard = use;
        }

        /// <summary>
        /// The engine's hate system cast to the plug-in type once, so its selectors are reachable
        /// directly.
        /// </summary>
        public readonly GardeVanHateSystem mHateSystem;

        /// <summary>
        /// A reinforcement joined this unit's side.
        /// </summary>
        public event Action<GardeVanUnit> OnRescueEnter;

        private GardeVanVirtualUnit mVirtual;
        /// <summary>
        /// Milliseconds to wait after a launch before the next one; 0 lets skills follow each other
        /// without pause.
        /// </summary>
        private int mLaunchSkillInterval = 0;
        /// <summary>
        /// Remaining wait in milliseconds, counted down by onUpdate. It can go below zero, and any
        /// value at or under zero means the unit is ready.
        /// </summary>
        private int mLaunchWaitMS = 0;
        /// <summary>
        /// Collects the Lock, Absorb and Rebound HP records until FlushValidateEvents sends them;
        /// it is null while nothing is pending.
        /// </summary>
        private XSGValidateHPEvent mPendingHP;

        public GardeVanUnit(InstanceZone zone, UnitInfo info, string name, byte force, int level)
            : base(zone, info, name, force, level)
        {
            // The engine must have built a GardeVanHateSystem for this unit, because as yields
            // null for any other kind.
            mHateSystem = hate_system as GardeVanHateSystem;
            // The properties must be GardeVanUnitProperties; their data is set up first, and only
            // then does OnInit receive the unit.
            GardeVanUnitProperties prop = info.Properties as GardeVanUnitProperties;
            prop.InitUnitPropertiesData();
            prop.OnInit(this);
        }

        #region 属性
        /// <summary>
        /// True for units created through TrySummonUnit, which stores the summoner in the summoned
        /// unit's properties.
        /// </summary>
        public bool isSummon { get { return (info.Properties as GardeVanUnitProperties).Summoner != null; } }

        public GardeVanScene XSGScene { get { return Parent as GardeVanScene; } }

        /// <summary>
        /// The setters go through SetMaxHP and SetMaxMP; mp and current_mp are the same value under
        /// two names.
        /// </summary>
        public int max_hp { get { return MaxHP; } set { SetMaxHP(value, false); } }
        public int max_mp { get { return MaxMP; } set { SetMaxMP(value, false); } }
        public int current_mp { get { return CurrentMP; } set { CurrentMP = value; } }
        public int hp { get { return CurrentHP; } set { CurrentHP = value; } }
        public int mp { get { return CurrentMP; } set { CurrentMP = value; } }
        public int level { get { return Level; } }
        /// <summary>
        /// The name with the unit id in brackets, such as Archer(12).
        /// </summary>
        public string DesName { get { return Name + "(" + ID + ")"; } }

        public void set_current_hp(int value)
        {
            current_hp = value;
        }

        public void SetVirtual(GardeVanVirtualUnit v)
        {
            mVirtual = v;
        }

        public GardeVanVirtualUnit GetVirtual()
        {
            return mVirtual;
        }

        public BuffTemplate CreateBuffByID(int id)
        {
            return Templates.getBuff(id);
        }

        public State GetUnitCurrentState()
        {
            return CurrentState;
        }

        /// <summary>
        /// Exiled units are out of reach.
        /// </summary>
        public bool isHitAble()
        {
            // A unit counts as hittable only while it is active and carries no exile buff.
            return IsActive && !HasBuffType(GardeVanBuffProperties.GardeVanBuffType.eEXILE);
        }

        public bool IsLaunchingSkill()
        {
            return CurrentState is StateSkill;
        }

        public List<GardeVanUnit> GetEnemyList()
        {
            return mHateSystem.GetEnemyUnitList();
        }

        public List<GardeVanUnit> GetAllianceList()
        {
            return mHateSystem.GetAllianceUnitList();
        }

        private bool HasBuffType(GardeVanBuffProperties.GardeVanBuffType type)
        {
            foreach (BuffState bs in Buffs)
            {
                if ((bs.Data.Properties as GardeVanBuffProperties).BuffType == type) return true;
            }
            return false;
        }
        #endregion

        #region 规则
        /// <summary>
        /// Stun and fear stop every skill, silence stops magic skills, disarm stops physical
        /// skills other than the normal attack. The ultimate needs full rage and spends it;
        /// other skills earn rage.
        /// </summary>
        public bool TryLaunchSkill(SkillTemplate skill)
        {
            GardeVanSkillProperties sp = skill.Properties as GardeVanSkillProperties;
            // The checks run in a fixed order: stun, fear or a passive skill refuse the launch
            // before silence or disarm are looked at.
            if (mVirtual.hasStunBuff || mVirtual.hasFearBuff || sp.SkillType == GardeVanSkillType.PassiveSkill)
            {
                return false;
            }
            if (mVirtual.hasSilenceBuff && sp.SkillProp == GardeVanAttackProperties.GardeVanAttackPropType.MAGIC)
            {
                return false;
            }
            // Disarm still lets the normal attack through, even when it is physical.
            if (mVirtual.hasNOPOWERBuff && sp.SkillProp == GardeVanAttackProperties.GardeVanAttackPropType.PHYSICAL && sp.SkillType != GardeVanSkillType.NormalSkill)
            {
                return false;
            }
            if (sp.SkillType == GardeVanSkillType.BigSkill)
            {
                // Only a full rage bar allows the ultimate: with MaxMP 100 and mp 99 it fails and
                // spends nothing.
                if (mp < MaxMP)
                {
                    return false;
                }
                if (sp.IsConsumeMP)
                {
                    // With mp at 100 the whole 100 is spent, the client is sent -100, and the
                    // validation records a skill change of -100.
                    int cost = mp;
                    mp = 0;
                    QueueXSGMPChangeEvent(-cost);
                    SendValidateUniqueMPChangeEvent(XSGValidateMPEvent.MPChange.Skill, -cost);
                }
                // The client shows the ultimate's close-up.
                XSGBigSkillFeatureEvent feature = new XSGBigSkillFeatureEvent();
                feature.IsInFeature = true;
                Parent.queueObjectEvent(this, feature);
            }
            else
            {
                // Every launch other than an ultimate earns the formula's rage; a zero or negative
                // result changes nothing and sends no event.
                int add = XSGFormulaHelper.GetInstance().GetUnitAttckAddMP(mVirtual);
                if (add > 0)
                {
                    mp += add;
                    QueueXSGMPChangeEvent(add);
                    SendValidateUniqueMPChangeEvent(XSGValidateMPEvent.MPChange.Attack, add);
                }
            }
            // True lets the engine go on with the launch; false cancels it.
            return true;
        }

        public bool TryAddBuff(InstanceUnit owner, InstanceUnit sender, ref BuffTemplate buff)
        {
            // Admission rests entirely on the virtual unit's CanAddBuff.
            return mVirtual.CanAddBuff(buff);
        }

        /// <summary>
        /// The summoned unit remembers its summoner.
        /// </summary>
        public bool TrySummonUnit(InstanceUnit owner, SummonUnit summon, ref UnitInfo summonUnit, ref string name)
        {
            (summonUnit.Properties as GardeVanUnitProperties).Summoner = this;
            return true;
        }

        /// <summary>
        /// A passive skill fired by a scene event lands its blow at once, on itself or on the
        /// hated target. type and args name the event for scripted passives.
        /// </summary>
        public void ConditionPassiveSkillTrigger(int skillID, string type = "", object[] args = null)
        {
            // A skill the unit does not have is ignored.
            SkillState ss = getSkillState(skillID);
            if (ss == null)
            {
                return;
            }
            // Self-cast skills hit the unit itself; every other skill goes to the hated target,
            // which GetHated may pick anew or leave null.
            InstanceUnit target = ss.Data.ExpectTarget == SkillTemplate.CastTarget.Self ? this : mHateSystem.GetHated();
            doSkill(ss.Data, target);
        }

        public void ChangeLaunchSkillInterval(int interval)
        {
            mLaunchSkillInterval = interval;
        }

        public void UpdateHateSystemTarget()
        {
            // Clearing the target makes the next GetHated call pick again from the rebuilt lists.
            mHateSystem.targetInsUnit = null;
            mHateSystem.FreshHateList();
        }

        internal void RaiseRescueEnter(GardeVanUnit unit)
        {
            // The null check is needed because an event with no subscribers is null.
            if (OnRescueEnter != null)
            {
                OnRescueEnter(unit);
            }
        }

        /// <summary>
        /// Each tick the unit sees the field anew and spreads its halos.
        /// </summary>
        protected override void onUpdate(int intervalMS)
        {
            // The virtual unit updates before the hate lists and halos are rebuilt in the same
            // tick.
            mVirtual.Update();
            mHateSystem.FreshHateList();
            mVirtual.FreshHaloBuff();
            if (mLaunchWaitMS > 0)
            {
                // With an interval of 1500 and ticks of 100, fifteen ticks pass before the next
                // launch.
                mLaunchWaitMS -= intervalMS;
            }
            // Only an idle unit switches, so a unit busy with a skill keeps its state until it
            // returns to idle.
            if (mUseAutoGuard && CurrentState is StateIdle)
            {
                changeState(new StateGuard(this));
            }
        }
        #endregion

        #region 事件
        public void SendFlyWordTips(string tips, XSGFlyWordType type)
        {
            XSGFlyWordTipsEvent e = new XSGFlyWordTipsEvent();
            e.tips = tips;
            e.type = type;
            Parent.queueObjectEvent(this, e);
        }

        public void QueueXSGTipsEvent(string tips)
        {
            SendFlyWordTips(tips, XSGFlyWordType.NORMAL);
        }

        public void QueueXSGMPChangeEvent(int mp)
        {
            SendModifyMPEvent(mp);
        }

        public void SendModifyMPEvent(int mp)
        {
            XSGModifyMPEvent e = new XSGModifyMPEvent();
            e.mp = mp;
            Parent.queueObjectEvent(this, e);
        }

        public void QueueXSGFloatingNumberEvent(int hp)
        {
            XSGModifyHPEvent e = new XSGModifyHPEvent();
            e.hp = hp;
            Parent.queueObjectEvent(this, e);
        }

        public void SendSkillSpeed(int interval)
        {
            XSGSkillSpeedChangeEvent e = new XSGSkillSpeedChangeEvent();
            e.speed = interval;
            Parent.queueObjectEvent(this, e);
        }

        /// <summary>
        /// The client takes the new HP, and the validation sets it.
        /// </summary>
        public void SendRebirth()
        {
            // The client is sent the full current HP as the number to show, and the validation
            // records a Set to that HP, not a delta.
            QueueXSGFloatingNumberEvent(CurrentHP);
            SendValidateUniqueHPChangeEvent(XSGValidateHPEvent.HPChange.Set, CurrentHP);
        }

        public void SendValidateHitHPEvent(XSGValidateHitHPEvent e)
        {
            Parent.queueObjectEvent(this, e);
        }

        public void SendValidateUniqueHPChangeEvent(XSGValidateHPEvent.HPChange change, int value)
        {
            XSGValidateHPEvent e = new XSGValidateHPEvent();
            // Unique records go out at once, each in its own event, unlike the pending HP record.
            e.SetMaskValue(change, value);
            Parent.queueObjectEvent(this, e);
        }

        public void SendValidateUniqueMPChangeEvent(XSGValidateMPEvent.MPChange change, int value)
        {
            XSGValidateMPEvent e = new XSGValidateMPEvent();
            e.SetMaskValue(change, value);
            Parent.queueObjectEvent(this, e);
        }

        public void SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty property, int value)
        {
            XSGValidatePropertyEvent e = new XSGValidatePropertyEvent();
            e.property = property;
            e.changeValue = value;
            Parent.queueObjectEvent(this, e);
        }

        // The plain (not unique) HP records of one tick go out together in one event.
        public void SendValidateLockHPEvent(int hp)
        {
            // Lock, Absorb and Rebound records all land on the same pending event, each under its
            // own mask.
            PendingHP().SetMaskValue(XSGValidateHPEvent.HPChange.Lock, hp);
        }

        public void SendValidateAbsorbHPEvent(int hp, int damage, int absorbRate)
        {
            PendingHP().SetMaskValue(XSGValidateHPEvent.HPChange.Absorb, hp);
        }

        public void SendValidateReflectHPEvent(int hp, int damage, int reboundRate)
        {
            // Reflected HP is stored negated: a reflected 30 is recorded as -30.
            PendingHP().SetMaskValue(XSGValidateHPEvent.HPChange.Rebound, -hp);
        }

        private XSGValidateHPEvent PendingHP()
        {
            // Created by the first record after a flush and reused for the rest of that batch.
            if (mPendingHP == null)
            {
                mPendingHP = new XSGValidateHPEvent();
            }
            return mPendingHP;
        }

        internal void FlushValidateEvents()
        {
            if (mPendingHP != null)
            {
                // Queued once with every mask set so far, then dropped so that the next record
                // starts a fresh event; nothing is sent when nothing was recorded.
                Parent.queueObjectEvent(this, mPendingHP);
                mPendingHP = null;
            }
        }
        #endregion

        /// <summary>
        /// The auto guard: keep a target, close in on it and launch the best ready skill.
        /// </summary>
        public class StateGuard : State
        {
            private readonly GardeVanUnit mOwner;
            /// <summary>
            /// Created on the first move and then reused, so movement keeps its state across ticks.
            /// </summary>
            private XSGMoveAI mMoveAI;

            public StateGuard(GardeVanUnit unit)
                : base(unit)
            {
                mOwner = unit;
            }

            public bool IsCanDoAction()
            {
                GardeVanVirtualUnit v = mOwner.mVirtual;
                // Death, the engine's stun flag, a stun buff or a fear buff stop all action.
                // Otherwise the unit acts unless its scene has ended, and a unit outside a
                // GardeVanScene always acts.
                if (mOwner.IsDead || mOwner.IsStun || v.hasStunBuff || v.hasFearBuff)
                {
                    return false;
                }
                return mOwner.XSGScene == null || !mOwner.XSGScene.IsOver;
            }

            /// <summary>
            /// Ultimate first, then small skills, then the normal attack; waits out the launch
            /// interval between two skills.
            /// </summary>
            public void UnitLaunchSkill(InstanceUnit target)
            {
                // Still waiting from the last launch, so nothing fires this tick.
                if (mOwner.mLaunchWaitMS > 0)
                {
                    return;
                }
                // Walks the skill type values from BigSkill down to NormalSkill, so a ready
                // ultimate in range always beats the small skills and the normal attack. Within
                // one type, the first skill in SkillStatus order wins.
                for (int t = (int)GardeVanSkillType.BigSkill; t >= (int)GardeVanSkillType.NormalSkill; t--)
                {
                    foreach (SkillState ss in mOwner.SkillStatus)
                    {
                        GardeVanSkillProperties sp = ss.Data.Properties as GardeVanSkillProperties;
                        // launchSkill is tried last, and only for a ready skill in range; if it
                        // refuses, the search moves on to the next candidate.
                        if ((int)sp.SkillType == t && ss.IsReady && mOwner.IsTargetInSkillRange(ss.Data, target)
                            && mOwner.launchSkill(ss.Data.TemplateID, target))
                        {
                            // A successful launch restarts the wait with the full interval, such
                            // as 1500 ms.
                            mOwner.mLaunchWaitMS = mOwner.mLaunchSkillInterval;
                            return;
                        }
                    }
                }
            }

            public override void update(int intervalMS)
            {
                if (!IsCanDoAction())
                {
                    return;
                }
                // GetHated may rebuild the lists and change the target.
                InstanceUnit target = mOwner.mHateSystem.GetHated();
                if (target == null)
                {
                    return;
                }
                foreach (SkillState ss in mOwner.SkillStatus)
                {
                    // Any skill in range stops the approach, even one that is not ready; the unit
                    // then stays where it is and tries UnitLaunchSkill.
                    if (mOwner.IsTargetInSkillRange(ss.Data, target))
                    {
                        UnitLaunchSkill(target);
                        return;
                    }
                }
                // A rooted unit with nothing in range just waits.
                if (mOwner.mVirtual.hasNOMOVEBuff)
                {
                    return;
                }
                if (mMoveAI == null)
                {
                    mMoveAI = new XSGMoveAI(mOwner);
                }
                // The move target follows the target's current position on every tick.
                mMoveAI.TargetX = target.X;
                mMoveAI.TargetY = target.Y;
                mMoveAI.Update();
            }
        }
    }
}
