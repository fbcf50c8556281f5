/*
 * Connects a passive skill to one game event. AddListener records the owner, skill ID and listener
 * type, and subscribes one handler either to the zone's unit-death event or to an event on the
 * owner or its unit. Each handler filters as its type requires, calls ConditionPassiveSkillTrigger
 * on the owner unit with the stored skill ID, and then counts down the optional trigger budget.
 * When the budget runs out, RemoveListener detaches the subscription that matches the stored type.
 */
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Instance.Component;
using CommonAI.Zone.Instance.Formula;
using GardeVanCommon.Zone;

using ListenerType = GardeVanCommon.Plugin.XSGListenerAdapter.ListenerType;

namespace GardeVanCommon.Plugin
{
    public class XSGListenerAdapter
    {
        /// <summary>
        /// 事件监听类型
        /// </summary>
        public enum ListenerType
        {
            /// <summary>
            /// 无监听类型
            /// </summary>
            None,

            /// <summary>
            /// 监听某个单位死亡
            /// </summary>
            OnUnitDead,
            
            /// <summary>
            /// 敌方单位死亡
            /// </summary>
            OnEnemyDead,

            /// <summary>
            /// 我方单位死亡
            /// </summary>
            OnAllianceDead,

            /// <summary>
            /// 自己复活
            /// </summary>
            OnSelfUnitRebirth,

            /// <summary>
            /// 自己复活作用
            /// </summary>
            OnRebirthBegion,

            /// <summary>
            /// 释放对目标的致死性攻击后
            /// </summary>
            OnFatalDeadHit,

            /// <summary>
            /// 士兵救助者成功进入对方救助列表
            /// </summary>
            OnRescueEnter,
        }

        private ListenerType mType = ListenerType.None;
        private GardeVanVirtualUnit mOwner = null;
        private int mSkillID = 0;
        /// <summary>
        /// Remaining number of triggers. The default of -1 means unlimited and is never
        /// decremented.
        /// </summary>
        private int effectTimes = -1;
        public int SkillID
        {
            get { return mSkillID; }
        }
        public XSGListenerAdapter()
        {
        }

        public void SetEffectTimes(int times)
        {
            this.effectTimes = times;
        }

        /// <summary>
        /// The adapter remembers a single type, owner and skill, so a second call overwrites them
        /// and RemoveListener will detach only the last subscription. With a null zone or owner,
        /// the method logs and returns without touching the stored state.
        /// </summary>
        public void AddListener(CommonAI.Zone.Instance.InstanceZone zone, GardeVanVirtualUnit Owner, ListenerType type, int skillID)
        {
            if (zone == null || Owner == null)
            {
                XSGLogger.GetInstance().Log("XSGListenerAdapter WARNING! zone or Owner can not be null");
                return;
            }

            this.mType = type;
            this.mSkillID = skillID;
            this.mOwner = Owner;

            switch (this.mType)
            {
                // The three death types share the zone's OnUnitDead event and one handler. The
                // enemy and ally cases are told apart later, inside OnUnitDeadHandler, by
                // comparing forces.
                case ListenerType.OnUnitDead://单位死亡监听
                    zone.OnUnitDead += OnUnitDeadHandler;
                    break;

                case ListenerType.OnEnemyDead://敌方单位死亡
                    zone.OnUnitDead += OnUnitDeadHandler;
                    break;

                case ListenerType.OnAllianceDead://我方单位死亡
                    zone.OnUnitDead += OnUnitDeadHandler;
                    break;

                case ListenerType.OnSelfUnitRebirth:
                    this.mOwner.mUnit.OnRebirth += OnRebirthHandler;
                    break;

                case ListenerType.OnRebirthBegion:
                    mOwner.mUnit.OnDead += OnDeadHandler;
                    break;

                case ListenerType.OnFatalDeadHit:
                    mOwner.OnFatalDeadHit += OnFatalDeadHit;
                    break;

                case ListenerType.OnRescueEnter:
                    mOwner.mUnit.OnRescueEnter += OnRescueEnter;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Finds the zone through the owner's unit rather than keeping the zone passed to
        /// AddListener, so mOwner must still be set. If the unit has no parent zone, the method
        /// returns before reaching any case.
        /// </summary>
        public void RemoveListener()
        {
            InstanceZone zone = mOwner.mUnit.Parent;
            if (zone == null)
            {
                return;
            }

            switch (mType)
            {
                case ListenerType.OnUnitDead://单位死亡监听
                    zone.OnUnitDead -= OnUnitDeadHandler;
                    break;

                case ListenerType.OnAllianceDead://我方单位死亡
                    zone.OnUnitDead -= OnUnitDeadHandler;
                    break;

                case ListenerType.OnEnemyDead://敌方单位死亡
                    zone.OnUnitDead -= OnUnitDeadHandler;
                    break;

                case ListenerType.OnSelfUnitRebirth:
                    mOwner.mUnit.OnRebirth -= OnRebirthHandler;
                    break;

                case ListenerType.OnRebirthBegion:
                    mOwner.mUnit.OnDead -= OnDeadHandler;
                    break;

                case ListenerType.OnFatalDeadHit:
                    mOwner.OnFatalDeadHit -= OnFatalDeadHit;
                    break;

                case ListenerType.OnRescueEnter:
                    mOwner.mUnit.OnRescueEnter -= OnRescueEnter;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Clears only the owner reference and unsubscribes nothing, so RemoveListener, which reads
        /// the owner, must be called before this.
        /// </summary>
        public void Dispose()
        {
            mOwner = null;
        }

        #region handle
        private void OnUnitDeadHandler(InstanceZone zone, InstanceUnit obj, InstanceUnit attacker)
        {
            GardeVanUnit deadUnit = obj as GardeVanUnit;
            if (deadUnit == null)
            {
                return;
            }

            // Summoned units and units with a positive RebirthTimeMS are skipped. For all three
            // death types, only the death of a non-summon unit with no rebirth timer counts.
            if (deadUnit.isSummon || deadUnit.Info.RebirthTimeMS > 0)
            {
                return;
            }

            switch (mType)
            {
                case ListenerType.OnEnemyDead:
                    if (deadUnit.Force == this.mOwner.mUnit.Force)
                    {
                        return;
                    }
                    break;
                case ListenerType.OnAllianceDead:
                    if (deadUnit.Force != this.mOwner.mUnit.Force)
                    {
                        return;
                    }
                    break;
                default:
                    break;
            }

            // The skill fires before the countdown runs, so the trigger that uses up the budget
            // still fires the skill once before the listener detaches.
            this.mOwner.mUnit.ConditionPassiveSkillTrigger(mSkillID);
            this.CheckEffectTimes();
        }

        private void OnRebirthHandler(InstanceUnit unit)
        {
            this.mOwner.mUnit.ConditionPassiveSkillTrigger(mSkillID);
            this.mOwner.mUnit.SendRebirth();
            this.CheckEffectTimes();
        }

        public void OnFatalDeadHit(GardeVanVirtualUnit attacker, AttackSource source)
        {
            // Passes the listener type name and an argument array of the owner, the attacker and
            // the attack source to the trigger.
            this.mOwner.mUnit.ConditionPassiveSkillTrigger(mSkillID, mType.ToString(), new object[] { this.mOwner, attacker, source });
            this.CheckEffectTimes();
        }

        public void OnRescueEnter(GardeVanUnit unit)
        {
            this.mOwner.mUnit.ConditionPassiveSkillTrigger(mSkillID, mType.ToString(), new object[] { this.mOwner, unit.GetVirtual() });
            this.CheckEffectTimes();
        }

        private void OnDeadHandler(InstanceUnit unit, InstanceUnit attacker)
        {
            GardeVanUnit deadUnit = unit as GardeVanUnit;
            if (deadUnit == null)
            {
                return;
            }

            // The reverse of the filter in OnUnitDeadHandler: only a non-summon unit with a
            // positive RebirthTimeMS fires the skill, and no other death touches the countdown.
            if (!deadUnit.isSummon && deadUnit.Info.RebirthTimeMS > 0)
            {
                this.mOwner.mUnit.ConditionPassiveSkillTrigger(mSkillID, mType.ToString());
                this.CheckEffectTimes();
            }
        }
        #endregion

        /// <summary>
        /// Counts the budget down after each trigger. For example, SetEffectTimes(2) gives 1 after
        /// the first trigger and 0 after the second, which calls RemoveListener. A budget of 0 also
        /// detaches on the first trigger, because it drops to -1 and passes the check.
        /// </summary>
        private void CheckEffectTimes()
        {
            if (effectTimes == -1)
            {
                //无限监听
                return;
            }
            effectTimes--;
            if (effectTimes <= 0)
            {
                this.RemoveListener();
            }
        }
    }
}
