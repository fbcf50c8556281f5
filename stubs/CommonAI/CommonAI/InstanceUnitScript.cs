// Stand-in for the CommonAI battle engine: what scripts reach on a unit besides the core of
// InstanceUnit.cs: timers (invisible, invincible, none-block), more ways to launch skills and put
// buffs on, skill cool-downs, triggers, the bag, environment variables and what clients are told.
using System;
using System.Collections.Generic;
using CommonAI.ZoneClient;
using CommonAI.ZoneServer;
using CommonAI.Zone.Helper;

namespace CommonAI.Zone.Instance
{
    public partial class InstanceUnit
    {
        /// <summary>A fight's tallies of a unit; the callers only hand it on.</summary>
        public class UnitStatistic
        {
        }

        /// <summary>How to launch: a skill, at a target (null: the first one in range).</summary>
        public class LaunchSkillParam
        {
            public int SkillID;
            public InstanceUnit Target;
            public LaunchSkillParam(int skillID, InstanceUnit target) { SkillID = skillID; Target = target; }
        }

        public readonly UnitStatistic Statistic = new UnitStatistic();
        public bool isLaunchedDeadSpell;
        public int CurrentSP;
        public int CurrentMoney;
        public string Alias;
        public object ExtProp;
        public bool IsSkillControllableByServer;
        public int DeadCount { get; private set; }
        public long LastDeadTimeMS { get; private set; }
        public float FastCastRate { get; private set; }
        public CreateUnitInfoR2B GameServerPlayerInfo { get; private set; }
        private float mMoveSpeedSEC;
        private int mNoneBlockMS, mInvisibleMS, mInvincibleMS;
        private readonly List<TriggerState> mTriggers = new List<TriggerState>();
        private readonly List<ClientStruct.ZoneEnvironmentVar> mVars = new List<ClientStruct.ZoneEnvironmentVar>();
        private InventoryItem[] mBag;
        private UnitFieldChangedEvent mSynced;

        public IUnitProperties Properties { get { return info.Properties; } }
        public InstanceZone FormulaZone { get { return Parent; } }
        public bool IsPlayer { get { return info.UType == UnitInfo.UnitType.PLAYER; } }
        public bool IsNature { get { return Force == 0; } }
        public bool IsVisible { get { return mInvisibleMS <= 0; } }
        public bool IsInvincible { get { return mInvincibleMS > 0; } }
        public bool IsNoneBlock { get { return mNoneBlockMS > 0; } }
        public bool IsNoneSkill { get { return IsStun || mSkills.Count == 0; } }
        public bool IsAttackable { get { return !mDead && !IsInvincible && IsVisible; } }
        public bool IsStateDead { get { return mDead; } }
        /// <summary>A dead body can still be hit while it lies in the zone.</summary>
        public bool CanWhiplashDeadBody { get { return mDead && IsInZone; } }
        public SkillState DefaultSkill { get { return info.BaseSkillID != null ? getSkillState(info.BaseSkillID.SkillID) : null; } }
        public bool IsBuffChangeSkills { get { return GetChangeSkillBuff() != null; } }

        private void updateTimers(int intervalMS)
        {
            mNoneBlockMS = Math.Max(0, mNoneBlockMS - intervalMS);
            mInvisibleMS = Math.Max(0, mInvisibleMS - intervalMS);
            mInvincibleMS = Math.Max(0, mInvincibleMS - intervalMS);
        }

        public bool is_dead() { return mDead; }
        public bool is_enable() { return Enable; }
        public bool is_paused() { return IsPaused; }
        public bool is_none_block() { return IsNoneBlock; }
        public bool is_none_skill() { return IsNoneSkill; }
        public void clear_buff() { clearBuffs(); }
        public void use_item(int templateID) { UseInventoryItemByType(templateID, 1); }
        public void pause(bool pause) { Pause(pause); }
        public bool is_attribute(string attribute) { return Array.IndexOf(info.Attributes, attribute) >= 0; }
        public void trace(string msg) { Trace(msg); }
        public void Trace(string msg) { Console.WriteLine("[" + Name + "#" + ID + "] " + msg); }
        public void queueEvent(ObjectEvent e) { Parent.queueObjectEvent(this, e); }

        public void AddHP(int hp) { AddHP(hp, null); }
        public void AddHP_Pct(float pct, InstanceUnit sender) { AddHP((int)(mMaxHP * pct / 100f), sender); }
        public void AddMP(int mp) { CurrentMP = mMP + mp; }
        public void AddSP(int sp) { CurrentSP = Math.Max(0, CurrentSP + sp); }
        public BuffState AddBuff(int buffID) { return AddBuff(buffID, this); }
        public BuffState AddBuff(int buffID, InstanceUnit sender) { return doAddBuff(Templates.getBuff(buffID), sender, true); }
        public bool addBuff(int buffID, InstanceUnit sender, bool checkFormula) { return doAddBuff(Templates.getBuff(buffID), sender, checkFormula) != null; }
        public bool addBuff(LaunchBuff buff, InstanceUnit sender, bool checkFormula) { return addBuff(buff.BuffID, sender, checkFormula); }

        /// <summary>A buff whose template carries skills of its own (a skill-changing buff), or null.</summary>
        public BuffState GetChangeSkillBuff() { return mBuffs.Find(b => b.Data.HitKeyFrame != null && b.Data.HitKeyFrame.Spell != null); }

        /// <summary>Speed in units a second; 0 goes back to the template's.</summary>
        public void SetMoveSpeed(float speedSEC) { mMoveSpeedSEC = speedSEC; }

        public void SetFastCastRate(float rate)
        {
            FastCastRate = rate;
            foreach (SkillState ss in mSkills) ss.SetFastActionRate(rate);
        }

        public void SetNoneBlockTimeMS(int ms) { mNoneBlockMS = ms; }
        public void SetInvisibleTimeMS(int ms) { mInvisibleMS = ms; }
        public void SetInvincibleTimeMS(int ms) { mInvincibleMS = ms; }
        public void ClearNoneBlock() { mNoneBlockMS = 0; }
        public void ClearInvisible() { mInvisibleMS = 0; }
        public void ClearInvincible() { mInvincibleMS = 0; }

        /// <summary>Uses an item on a target (itself when null): the item's buff of the same id.</summary>
        public bool UseItem(ItemTemplate item, InstanceUnit target)
        {
            if (item == null || mDead) return false;
            BuffTemplate buff = Templates.getBuff(item.TemplateID);
            return buff == null || (target ?? this).addBuff(buff, this, true);
        }

        public bool UseItem(int templateID, InstanceUnit target) { return UseItem(Templates.getItem(templateID), target); }

        public void removeFromParent() { Parent.RemoveObject(this); }

        /// <summary>Dies at once, even when invincible.</summary>
        public void kill(InstanceUnit attacker)
        {
            mInvincibleMS = 0;
            AddHP(-mHP, attacker);
        }

        public void transport(float x, float y) { setPos(x, y); }
        public void moveTo(float x, float y) { changeState(new StateMove(this, x, y, null)); }
        public void followTo(InstanceZoneObject target) { changeState(new StateMove(this, target.X, target.Y, target)); }

        /// <summary>Living units of the side the skill aims at, within its range.</summary>
        public List<InstanceUnit> getSkillAttackableTargets(SkillTemplate skill)
        {
            List<InstanceUnit> list = new List<InstanceUnit>();
            foreach (InstanceUnit u in Parent.Units)
            {
                bool enemy = u.Force != Force;
                bool fits = skill.ExpectTarget == SkillTemplate.CastTarget.EnemyAndAlias
                    || (skill.ExpectTarget == SkillTemplate.CastTarget.Enemy && enemy)
                    || (skill.ExpectTarget == SkillTemplate.CastTarget.Alias && !enemy)
                    || (skill.ExpectTarget == SkillTemplate.CastTarget.Self && u == this);
                if (fits && u.IsAttackable && IsTargetInSkillRange(skill, u)) list.Add(u);
            }
            return list;
        }

        /// <summary>The nearest such target; found tells whether there was one.</summary>
        public InstanceUnit getSkillAttackableFirstTarget(SkillTemplate skill, ref bool found)
        {
            InstanceUnit best = null;
            foreach (InstanceUnit u in getSkillAttackableTargets(skill))
            {
                if (best == null || Dist(X, Y, u.X, u.Y) < Dist(X, Y, best.X, best.Y)) best = u;
            }
            found = best != null;
            return best;
        }

        /// <summary>Launches the skill at the nearest target; its state when it started, else null.</summary>
        public SkillState tryLaunchSkill(int skillID)
        {
            return launchSkill(skillID, new LaunchSkillParam(skillID, null)) != null ? getSkillState(skillID) : null;
        }

        public StateSkill launchSkill(int skillID, LaunchSkillParam param)
        {
            SkillState ss = getSkillState(skillID);
            if (ss == null) return null;
            InstanceUnit target = param != null ? param.Target : null;
            bool found = false;
            if (target == null) target = getSkillAttackableFirstTarget(ss.Data, ref found);
            return launchSkill(skillID, target) ? CurrentState as StateSkill : null;
        }

        public StateSkill launchDefaultSkill(LaunchSkillParam param)
        {
            SkillState ss = DefaultSkill;
            return ss != null ? launchSkill(ss.Data.TemplateID, param) : null;
        }

        public StateSkill launchRandomSkill(SkillTemplate.CastTarget expect, LaunchSkillParam param)
        {
            SkillState ss = getRandomLaunchableExpectSkill(expect);
            return ss != null ? launchSkill(ss.Data.TemplateID, param) : null;
        }

        public StateSkill launchRandomSkillForAll(LaunchSkillParam param)
        {
            SkillState ss = getRandomLaunchableSkill();
            return ss != null ? launchSkill(ss.Data.TemplateID, param) : null;
        }

        /// <summary>Stops a cast at the target (any cast when force); true when one stopped.</summary>
        public bool cancelCurrentSkillToTarget(InstanceUnit target, bool force)
        {
            StateSkill ss = CurrentState as StateSkill;
            if (ss == null || (!force && ss.Target != target)) return false;
            ss.block(null);
            return true;
        }

        public void pickObject(InstanceZoneObject obj, int timeMS, StatePickObject.OnPickDone done)
        {
            changeState(new StatePickObject(this, obj, timeMS, done));
        }

        /// <summary>Tells the clients of the unit's HP and MP (mask: the fields, all of them here).</summary>
        public void syncFields(ushort mask)
        {
            if (mask == 0) return;
            UnitFieldChangedEvent e = new UnitFieldChangedEvent();
            GenSyncFields(e);
            queueEvent(e);
        }

        /// <summary>Tells the clients of the unit's HP and MP once a tick, when they changed.</summary>
        internal void syncChangedFields()
        {
            if (mSynced != null && mSynced.HP == mHP && mSynced.MP == mMP && mSynced.MaxHP == mMaxHP && mSynced.MaxMP == mMaxMP) return;
            mSynced = new UnitFieldChangedEvent();
            GenSyncFields(mSynced);
            queueEvent(mSynced);
        }

        public void GenSyncFields(UnitFieldChangedEvent e)
        {
            e.HP = mHP;
            e.MP = mMP;
            e.MaxHP = mMaxHP;
            e.MaxMP = mMaxMP;
        }

        public void SetGameServerPlayerInfo(CreateUnitInfoR2B info) { GameServerPlayerInfo = info; }

        public void SetEnvironmentVar(string key, object value, bool syncToClient)
        {
            ClientStruct.ZoneEnvironmentVar v = mVars.Find(x => x.Key == key);
            if (v == null)
            {
                v = new ClientStruct.ZoneEnvironmentVar { Key = key };
                mVars.Add(v);
            }
            v.Value = value;
            v.SyncToClient = syncToClient;
        }

        public ClientStruct.ZoneEnvironmentVar[] GetCurrentUnitVars() { return mVars.ToArray(); }

        public ClientStruct.UnitBuffStatus[] GetCurrentBuffStatus()
        {
            return mBuffs.ConvertAll(b => new ClientStruct.UnitBuffStatus { BuffTemplateID = b.ID, PassTimeMS = b.PassTimeMS, OverlayLevel = b.OverlayLevel }).ToArray();
        }

        public ClientStruct.UnitSkillStatus[] GetCurrentSkillStatus()
        {
            return mSkills.ConvertAll(s => new ClientStruct.UnitSkillStatus { SkillTemplateID = s.Data.TemplateID, PassCoolDownMS = s.CDPassMS }).ToArray();
        }

        public ClientStruct.UnitItemStatus[] GetCurrentItemStatus()
        {
            List<ClientStruct.UnitItemStatus> list = new List<ClientStruct.UnitItemStatus>();
            for (int i = 0; i < Bag.Length; i++)
            {
                if (Bag[i] != null) list.Add(new ClientStruct.UnitItemStatus { Index = i, ItemTemplateID = Bag[i].ItemTemplateID, Count = Bag[i].Count });
            }
            return list.ToArray();
        }

        public PlayerSkillChangedEvent GetSkillEvent()
        {
            PlayerSkillChangedEvent e = new PlayerSkillChangedEvent();
            e.ObjectID = ID;
            e.SkillIDs = mSkills.ConvertAll(s => s.Data.TemplateID);
            return e;
        }

        /// <summary>Back to the template's skills.</summary>
        public void ResetSkills()
        {
            mSkills.Clear();
            if (info.BaseSkillID != null) AddSkill(info.BaseSkillID.SkillID);
            foreach (LaunchSkill ls in info.Skills) AddSkill(ls.SkillID);
        }

        /// <summary>Replaces the skills: a base skill and the others, by their templates.</summary>
        public void InitSkills(LaunchSkill baseSkill, LaunchSkill[] skills)
        {
            mSkills.Clear();
            if (baseSkill != null) AddSkill(baseSkill.SkillID);
            foreach (LaunchSkill s in skills) AddSkill(s.SkillID);
        }

        public void InitSkills(SkillTemplate baseSkill, SkillTemplate[] skills)
        {
            mSkills.Clear();
            if (baseSkill != null) mSkills.Add(new SkillState(this, baseSkill));
            foreach (SkillTemplate s in skills) mSkills.Add(new SkillState(this, s));
        }

        public SkillTemplate getSkill(int skillID)
        {
            SkillState ss = getSkillState(skillID);
            return ss != null ? ss.Data : null;
        }

        public SkillState getRandomLaunchableExpectSkill(SkillTemplate.CastTarget expect)
        {
            List<SkillState> ready = mSkills.FindAll(s => s.IsReady && s.Data.ExpectTarget == expect);
            return ready.Count > 0 ? ready[RandomN.Next(ready.Count)] : null;
        }

        public SkillState getRandomLaunchableSkill()
        {
            List<SkillState> ready = mSkills.FindAll(s => s.IsReady);
            return ready.Count > 0 ? ready[RandomN.Next(ready.Count)] : null;
        }

        public void ClearSkillCD(int skillID) { DecreaseSkillCD(skillID, int.MaxValue / 2); }
        public void ClearAllSkillCD() { DecreaseAllSkillCD(int.MaxValue / 2); }

        public void DecreaseSkillCD(int skillID, int ms)
        {
            SkillState ss = getSkillState(skillID);
            if (ss != null) ss.CDPassMS = (int)Math.Min(ss.Data.CoolDownMS, (long)ss.CDPassMS + ms);
        }

        public void DecreaseAllSkillCD(int ms)
        {
            foreach (SkillState ss in mSkills) DecreaseSkillCD(ss.Data.TemplateID, ms);
        }

        public void DecreaseSkillCD_Pct(int skillID, float pct)
        {
            SkillState ss = getSkillState(skillID);
            if (ss != null) DecreaseSkillCD(skillID, (int)(ss.Data.CoolDownMS * pct / 100f));
        }

        public void DecreaseAllSkillCD_Pct(float pct)
        {
            foreach (SkillState ss in mSkills) DecreaseSkillCD_Pct(ss.Data.TemplateID, pct);
        }

        public void addTriggers(ICollection<LaunchTrigger> triggers)
        {
            foreach (LaunchTrigger t in triggers) addTrigger(t.TriggerID);
        }

        public bool containsTrigger(int id) { return findTrigger(id) != null; }
        public TriggerState findTrigger(int id) { return mTriggers.Find(t => t.Data.TemplateID == id); }

        public bool addTrigger(int id)
        {
            if (containsTrigger(id)) return false;
            mTriggers.Add(new TriggerState(new UnitTriggerTemplate { TemplateID = id }));
            return true;
        }

        public bool addTrigger(UnitTriggerTemplate trigger)
        {
            if (containsTrigger(trigger.TemplateID)) return false;
            mTriggers.Add(new TriggerState(trigger));
            return true;
        }

        public void removeTrigger(int id) { mTriggers.RemoveAll(t => t.Data.TemplateID == id); }
        public void clearTriggers() { mTriggers.Clear(); }

        // ---- the bag: InventorySize slots, filled from the template's list ----

        private InventoryItem[] Bag
        {
            get
            {
                if (mBag == null)
                {
                    mBag = new InventoryItem[Math.Max(info.InventorySize, info.InventoryList.Count)];
                    for (int i = 0; i < info.InventoryList.Count; i++)
                    {
                        mBag[i] = new InventoryItem { ItemTemplateID = info.InventoryList[i].ItemTemplateID, Count = info.InventoryList[i].Count };
                    }
                }
                return mBag;
            }
        }

        /// <summary>Items have no cool-down here.</summary>
        public bool IsItemCoolDown(int templateID) { return false; }

        /// <summary>Puts items in the first empty slot; the slot, or -1 when the bag is full.</summary>
        public int AddItemToEmptyInventory(ItemTemplate item, int count)
        {
            int i = Array.FindIndex(Bag, x => x == null);
            if (i >= 0) Bag[i] = new InventoryItem { ItemTemplateID = item.TemplateID, Count = count };
            return i;
        }

        /// <summary>Adds count of an item to a slot (empty or holding it); the count added.</summary>
        public int AddItemToInventory(ItemTemplate item, int index, int count)
        {
            int templateID = item.TemplateID;
            if (index < 0 || index >= Bag.Length || (Bag[index] != null && Bag[index].ItemTemplateID != templateID)) return 0;
            if (Bag[index] == null) Bag[index] = new InventoryItem { ItemTemplateID = templateID };
            Bag[index].Count += count;
            return count;
        }

        public int AddItemToInventory(int templateID, int index, int count)
        {
            ItemTemplate item = Templates.getItem(templateID) ?? new ItemTemplate { TemplateID = templateID };
            return AddItemToInventory(item, index, count);
        }

        /// <summary>Uses up to count from a slot; the count used.</summary>
        public int UseInventoryItem(int index, int count)
        {
            InventoryItem it = index >= 0 && index < Bag.Length ? Bag[index] : null;
            if (it == null) return 0;
            int n = Math.Min(count, it.Count);
            for (int i = 0; i < n; i++) UseItem(Templates.getItem(it.ItemTemplateID), this);
            return DropInventoryItemByIndex(index, n);
        }

        public int UseInventoryItemByType(int templateID, int count)
        {
            int i = Array.FindIndex(Bag, x => x != null && x.ItemTemplateID == templateID);
            return i < 0 ? 0 : UseInventoryItem(i, count);
        }

        /// <summary>Takes up to count out of a slot; the count taken.</summary>
        public int DropInventoryItemByIndex(int index, int count)
        {
            InventoryItem it = index >= 0 && index < Bag.Length ? Bag[index] : null;
            if (it == null) return 0;
            int n = Math.Min(count, it.Count);
            it.Count -= n;
            if (it.Count <= 0) Bag[index] = null;
            return n;
        }

        public int DropInventoryItemByType(int templateID, int count)
        {
            int left = count;
            for (int i = 0; i < Bag.Length && left > 0; i++)
            {
                if (Bag[i] != null && Bag[i].ItemTemplateID == templateID) left -= DropInventoryItemByIndex(i, left);
            }
            return count - left;
        }

        public int ClearInventoryItemByIndex(int index)
        {
            InventoryItem it = index >= 0 && index < Bag.Length ? Bag[index] : null;
            return it == null ? 0 : DropInventoryItemByIndex(index, it.Count);
        }

        public int ClearInventoryItemByType(int templateID) { return DropInventoryItemByType(templateID, int.MaxValue); }
        public bool ContainsItemInInventory(int templateID) { return GetItemCountInInventory(templateID) > 0; }

        public int GetItemCountInInventory(int templateID)
        {
            int n = 0;
            foreach (InventoryItem it in Bag) if (it != null && it.ItemTemplateID == templateID) n += it.Count;
            return n;
        }

        /// <summary>Thrown up height units, falling back over timeSEC.</summary>
        public FallingDown StartFly(float height, float timeSEC)
        {
            FallingDown s = new FallingDown(this, height, timeSEC);
            changeState(s);
            return s;
        }

        /// <summary>
        /// Knocked along angle (radians) by distance over timeMS, up to height; the last five
        /// numbers (speeds and accelerations of a curve) go unused, the unit moves evenly.
        /// </summary>
        public HitMoveSpeed StartHitMove(float angle, float distance, float height, int timeMS, float speedX, float speedY, float speedZ, float accX, float accY)
        {
            HitMoveSpeed s = new HitMoveSpeed(this, angle, distance, height, timeMS);
            changeState(s);
            return s;
        }

        /// <summary>Walking to a point, or after an object.</summary>
        public class StateMove : State
        {
            public float TargetX, TargetY;
            public readonly InstanceZoneObject Follow;

            public StateMove(InstanceUnit unit, float x, float y, InstanceZoneObject follow) : base(unit)
            {
                TargetX = x;
                TargetY = y;
                Follow = follow;
            }

            public override void update(int intervalMS)
            {
                if (Follow != null)
                {
                    TargetX = Follow.X;
                    TargetY = Follow.Y;
                    if (Dist(unit.X, unit.Y, TargetX, TargetY) <= unit.BodySize + Follow.BodySize) return;
                }
                unit.faceTo(TargetX, TargetY);
                MoveBlockResult r = unit.moveBlockTo(TargetX, TargetY, unit.MoveSpeedSEC, intervalMS);
                if (Follow == null && r.result == (byte)MoveBlockCarrier.ClosedToEnd) unit.idle();
            }
        }

        /// <summary>Picking an object up: done once the time has passed.</summary>
        public class StatePickObject : State
        {
            public delegate void OnPickDone(InstanceUnit unit, InstanceZoneObject obj);
            public readonly InstanceZoneObject Target;
            private int mLeftMS;
            private readonly OnPickDone mDone;

            public StatePickObject(InstanceUnit unit, InstanceZoneObject target, int timeMS, OnPickDone done) : base(unit)
            {
                Target = target;
                mLeftMS = timeMS;
                mDone = done;
            }

            public override void update(int intervalMS)
            {
                if ((mLeftMS -= intervalMS) > 0) return;
                unit.idle();
                if (mDone != null) mDone(unit, Target);
            }
        }

        /// <summary>Up in the air and falling back: the unit does nothing until down.</summary>
        public class FallingDown : State
        {
            public readonly float Height;
            private readonly int mTotalMS;
            private int mPassMS;

            public FallingDown(InstanceUnit unit, float height, float timeSEC) : base(unit)
            {
                Height = height;
                mTotalMS = (int)(timeSEC * 1000);
            }

            public override void update(int intervalMS)
            {
                mPassMS += intervalMS;
                float t = mTotalMS <= 0 ? 1 : Math.Min(1f, (float)mPassMS / mTotalMS);
                unit.Z = Height * 4 * t * (1 - t);
                if (t >= 1) { unit.Z = 0; unit.idle(); }
            }

            public override bool onBlock(State next) { return unit.Z <= 0; }
        }

        /// <summary>Knocked back through bodies along an angle, then idle.</summary>
        public class HitMoveSpeed : State
        {
            private readonly float mAngle, mSpeedSEC, mHeight;
            private readonly int mTotalMS;
            private int mPassMS;

            public HitMoveSpeed(InstanceUnit unit, float angle, float distance, float height, int timeMS) : base(unit)
            {
                mAngle = angle;
                mHeight = height;
                mTotalMS = Math.Max(1, timeMS);
                mSpeedSEC = distance * 1000f / mTotalMS;
            }

            public override void update(int intervalMS)
            {
                mPassMS += intervalMS;
                float step = mSpeedSEC * intervalMS / 1000f;
                unit.moveImpactTo(unit.X + (float)Math.Cos(mAngle) * step, unit.Y + (float)Math.Sin(mAngle) * step, mSpeedSEC, intervalMS);
                float t = Math.Min(1f, (float)mPassMS / mTotalMS);
                unit.Z = mHeight * 4 * t * (1 - t);
                if (t >= 1) { unit.Z = 0; unit.idle(); }
            }
        }
    }
}
