// Stand-in for the CommonAI battle engine: a unit with HP/MP, skills, buffs with lifetimes and overlay levels, and states.
using System;
using System.Collections.Generic;
using CommonAI.Zone.Helper;
using CommonAI.Zone.Instance.Formula;

namespace CommonAI.Zone.Instance
{
    public partial class InstanceUnit : InstanceZoneObject
    {
        public delegate void DeadHandler(InstanceUnit unit, InstanceUnit attacker);
        public delegate void RebirthHandler(InstanceUnit unit);

        public event DeadHandler OnDead;
        public event RebirthHandler OnRebirth;

        public readonly UnitInfo info;
        public readonly string Name;
        public readonly byte Force;
        public readonly int Level;
        public InstanceUnit Summoner;

        private int mHP, mMP, mMaxHP, mMaxMP;
        private bool mDead;
        private int mRebirthWaitMS;
        private int mStunTimeMS;
        private float mMoveSpeedPct;
        private readonly List<BuffState> mBuffs = new List<BuffState>();
        private readonly List<SkillState> mSkills = new List<SkillState>();
        protected readonly HateSystem hate_system;

        public InstanceUnit(InstanceZone zone, UnitInfo info, string name, byte force, int level)
            : base(zone)
        {
            this.info = info;
            Name = name;
            Force = force;
            Level = level;
            mMaxHP = mHP = info.HealthPoint;
            mMaxMP = info.ManaPoint;
            if (info.BaseSkillID != null) AddSkill(info.BaseSkillID.SkillID);
            foreach (LaunchSkill ls in info.Skills) AddSkill(ls.SkillID);
            hate_system = TemplateManager.Factory.CreateHateSystem(this);
            CurrentState = new StateIdle(this);
        }

        private void AddSkill(int id)
        {
            SkillTemplate s = Templates.getSkill(id);
            if (s != null) mSkills.Add(new SkillState(this, s));
        }

        public UnitInfo Info { get { return info; } }
        public override float BodySize { get { return info.BodySize; } }
        public int CurrentHP { get { return mHP; } set { mHP = Math.Max(0, Math.Min(value, mMaxHP)); } }
        public int MaxHP { get { return mMaxHP; } set { SetMaxHP(value, false); } }
        public int current_hp { get { return mHP; } set { CurrentHP = value; } }
        public int CurrentMP { get { return mMP; } set { mMP = Math.Max(0, Math.Min(value, mMaxMP)); } }
        public int MaxMP { get { return mMaxMP; } set { SetMaxMP(value, false); } }
        public bool IsDead { get { return mDead; } }
        public bool IsActive { get { return !mDead && Parent != null; } }
        public bool IsStun { get { return mStunTimeMS > 0; } }
        public float MoveSpeedSEC { get { return (mMoveSpeedSEC > 0 ? mMoveSpeedSEC : info.MoveSpeedSEC) * (1 + mMoveSpeedPct / 100f); } }
        public State CurrentState { get; private set; }
        public IEnumerable<SkillState> SkillStatus { get { return mSkills; } }
        public IEnumerable<BuffState> Buffs { get { return mBuffs; } }

        public UnitActionStatus CurrentActionStatus
        {
            get
            {
                if (mDead) return UnitActionStatus.Dead;
                if (CurrentState is StateSkill) return UnitActionStatus.Attack;
                return UnitActionStatus.Idle;
            }
        }

        public void SetMaxHP(int max, bool fill)
        {
            mMaxHP = max;
            CurrentHP = fill ? max : mHP;
        }

        public void SetMaxMP(int max, bool fill)
        {
            mMaxMP = max;
            CurrentMP = fill ? max : mMP;
        }

        public void AddHP(int hp, InstanceUnit sender)
        {
            if (mDead || (hp < 0 && IsInvincible)) return;
            CurrentHP = mHP + hp;
            if (mHP <= 0) dead(sender);
        }

        public void ReduceHP(int hp, InstanceUnit attacker) { AddHP(-hp, attacker); }

        public void AddMoveSpeedPct(float pct) { mMoveSpeedPct += pct; }

        public void SetStunTimeMS(int ms)
        {
            mStunTimeMS = ms;
            if (ms > 0 && CurrentState is StateSkill) ((StateSkill)CurrentState).block(null);
        }

        public void ClearStun() { mStunTimeMS = 0; }

        public SkillState getSkillState(int skillID)
        {
            return mSkills.Find(s => s.Data.TemplateID == skillID);
        }

        public bool IsTargetInSkillRange(SkillTemplate skill, InstanceUnit target)
        {
            return Dist(X, Y, target.X, target.Y) <= skill.AttackRange + BodySize + target.BodySize;
        }

        /// <summary>Starts a skill at a target, when it is ready and the formula allows it.</summary>
        public bool launchSkill(int skillID, InstanceUnit target)
        {
            SkillState ss = getSkillState(skillID);
            if (ss == null || mDead || IsStun || !ss.IsReady || CurrentState is StateSkill) return false;
            if (ss.Data.ExpectTarget == SkillTemplate.CastTarget.Self) target = this;
            if (target == null || !Parent.Formula.TryLaunchSkill(this, ss)) return false;
            ss.StartCD();
            changeState(new StateSkill(this, ss, target));
            Parent.queueObjectEvent(this, new UnitLaunchSkillEvent { SkillID = skillID });
            return true;
        }

        /// <summary>The skill's blow: a summon, a missile or a hit.</summary>
        public void doSkill(SkillTemplate skill, InstanceUnit target)
        {
            if (skill.Summon != null)
            {
                UnitInfo su = Templates.getUnit(skill.Summon.UnitTemplateID);
                string name = skill.Summon.Name;
                if (su != null && Parent.Formula.TrySummonUnit(this, skill.Summon, ref su, ref name))
                {
                    InstanceUnit u = Parent.AddUnit(su, name, Force, Level, X, Y);
                    u.Summoner = this;
                }
            }
            if (target == null || target.IsDead) return;
            if (skill.Spell != null)
            {
                Parent.unitLaunchSpell(this, skill.Spell, X, Y, 0, target);
                return;
            }
            var src = new AttackSource((AttackProp)skill.Attack.Clone());
            src.FromSkill = skill;
            Parent.doHit(this, target, src);
        }

        public void changeState(State next)
        {
            CurrentState = next ?? new StateIdle(this);
        }

        public void idle() { changeState(null); }

        // ---- buffs ----

        public BuffState GetBuffByID(int id) { return mBuffs.Find(b => b.ID == id); }

        public BuffState AddBuff(BuffTemplate buff, InstanceUnit sender) { return doAddBuff(buff, sender, true); }

        /// <summary>Adds or renews a buff; false when it was refused.</summary>
        public bool addBuff(BuffTemplate buff, InstanceUnit sender, bool checkFormula) { return doAddBuff(buff, sender, checkFormula) != null; }

        /// <summary>
        /// Adds a buff, or renews it: an overlay buff gains a level up to MaxOverlay. With
        /// checkFormula the formula may refuse or change the buff first.
        /// </summary>
        private BuffState doAddBuff(BuffTemplate buff, InstanceUnit sender, bool checkFormula)
        {
            if (mDead) return null;
            if (checkFormula && !Parent.Formula.TryAddBuff(this, sender, ref buff)) return null;
            if (buff == null) return null;
            BuffState bs = GetBuffByID(buff.TemplateID);
            if (bs == null)
            {
                bs = new BuffState(this, buff, sender);
                mBuffs.Add(bs);
            }
            else
            {
                if (buff.IsOverlay && bs.OverlayLevel < buff.MaxOverlay - 1) bs.OverlayLevel++;
                bs.Data = buff;
                bs.PassTimeMS = 0;
            }
            Parent.Formula.OnBuffBegin(this, bs, sender);
            return bs;
        }

        public void removeBuff(int id)
        {
            BuffState bs = GetBuffByID(id);
            if (bs != null && mBuffs.Remove(bs)) Parent.Formula.OnBuffEnd(this, bs);
        }

        public void clearBuffs()
        {
            foreach (BuffState bs in mBuffs.ToArray()) removeBuff(bs.ID);
        }

        // ---- life ----

        private void dead(InstanceUnit attacker)
        {
            mDead = true;
            DeadCount++;
            LastDeadTimeMS = Parent.PassTimeMS;
            changeState(null);
            Parent.Formula.OnUnitDead(this, attacker);
            clearBuffs();
            if (OnDead != null) OnDead(this, attacker);
            Parent.unitDead(this, attacker);
            mRebirthWaitMS = info.RebirthTimeMS;
        }

        public void rebirth()
        {
            mDead = false;
            mHP = mMaxHP;
            if (OnRebirth != null) OnRebirth(this);
        }

        internal override void update(int intervalMS)
        {
            if (mDead)
            {
                if (mRebirthWaitMS > 0 && (mRebirthWaitMS -= intervalMS) <= 0) rebirth();
                return;
            }
            if (mStunTimeMS > 0) mStunTimeMS = Math.Max(0, mStunTimeMS - intervalMS);
            updateTimers(intervalMS);
            foreach (SkillState ss in mSkills) ss.update(intervalMS);
            foreach (BuffState bs in mBuffs.ToArray())
            {
                if (!mDead && mBuffs.Contains(bs)) bs.update(intervalMS);
            }
            if (mDead) return;
            onUpdate(intervalMS);
            CurrentState.update(intervalMS);
        }

        /// <summary>The subclass's part of a tick, before the state's.</summary>
        protected virtual void onUpdate(int intervalMS) { }

        // ---- nested states ----

        public class BuffState
        {
            public readonly InstanceUnit Owner;
            public readonly InstanceUnit Sender;
            public BuffTemplate Data;
            public int OverlayLevel;
            public int PassTimeMS;
            private int mHitTimeMS;

            public BuffState(InstanceUnit owner, BuffTemplate data, InstanceUnit sender)
            {
                Owner = owner;
                Data = data;
                Sender = sender;
            }

            public int ID { get { return Data.TemplateID; } }

            internal void update(int intervalMS)
            {
                PassTimeMS += intervalMS;
                if (Data.HitIntervalMS > 0 && (mHitTimeMS += intervalMS) >= Data.HitIntervalMS)
                {
                    mHitTimeMS -= Data.HitIntervalMS;
                    Owner.Parent.Formula.OnBuffUpdate(Owner, this, PassTimeMS);
                    BuffTemplate.KeyFrame kf = Data.HitKeyFrame;
                    if (kf != null && kf.Attack != null && Sender != null)
                    {
                        var src = new AttackSource((AttackProp)kf.Attack.Clone());
                        src.FromBuff = Data;
                        Owner.Parent.doHit(Sender, Owner, src);
                    }
                    if (kf != null && kf.Spell != null && !Owner.IsDead) Owner.Parent.unitLaunchSpell(Owner, kf.Spell, Owner.X, Owner.Y, 0, null);
                }
                if (Data.LifeTimeMS > 0 && PassTimeMS >= Data.LifeTimeMS) Owner.removeBuff(ID);
            }
        }

        public class SkillState
        {
            public readonly InstanceUnit Owner;
            public readonly SkillTemplate Data;
            public int CDPassMS;
            private float mFastActionRate;

            public SkillState(InstanceUnit owner, SkillTemplate data)
            {
                Owner = owner;
                Data = data;
                CDPassMS = data.CoolDownMS;
            }

            public bool IsReady { get { return CDPassMS >= Data.CoolDownMS; } }

            /// <summary>Shortens the action time by the rate: 1 halves it.</summary>
            public void SetFastActionRate(float rate) { mFastActionRate = rate; }

            public int ActionTimeMS { get { return (int)(Data.ActionTimeMS / (1 + Math.Max(0, mFastActionRate))); } }

            internal void StartCD() { CDPassMS = 0; }
            internal void update(int intervalMS) { if (CDPassMS < Data.CoolDownMS) CDPassMS += intervalMS; }
        }

        public class TriggerState
        {
            public readonly UnitTriggerTemplate Data;
            public TriggerState(UnitTriggerTemplate data) { Data = data; }
        }

        public abstract class State
        {
            public readonly InstanceUnit unit;
            protected State(InstanceUnit unit) { this.unit = unit; }

            public abstract void update(int intervalMS);

            /// <summary>Whether this state lets another state cut it off.</summary>
            public virtual bool onBlock(State next) { return true; }
        }

        public class StateIdle : State
        {
            public StateIdle(InstanceUnit unit) : base(unit) { }
            public override void update(int intervalMS) { }
        }

        /// <summary>Casting a skill: the blow comes when its action time has passed.</summary>
        public class StateSkill : State
        {
            public readonly SkillState Skill;
            public readonly InstanceUnit Target;
            private int mPassMS;

            public StateSkill(InstanceUnit unit, SkillState skill, InstanceUnit target) : base(unit)
            {
                Skill = skill;
                Target = target;
            }

            public SkillTemplate SkillData { get { return Skill.Data; } }

            public override void update(int intervalMS)
            {
                mPassMS += intervalMS;
                if (mPassMS < Skill.ActionTimeMS) return;
                unit.idle();
                unit.doSkill(Skill.Data, Target);
            }

            /// <summary>Cuts the cast off without its blow.</summary>
            public void block(State next)
            {
                if (unit.CurrentState == this) unit.changeState(next);
            }
        }
    }
}
