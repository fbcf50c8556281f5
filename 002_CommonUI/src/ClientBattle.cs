using System.Collections.Generic;
using CommonAI.Zone;
using CommonAI.Zone.Replay;
using GardeVanCommon.Plugin;
using UnityEngine;

namespace XSanguoClient.Battle
{
    /// <summary>
    /// A battle as the client shows it: the zone's events, live or from a record, become units
    /// with their animations, bars and floating numbers, and end in the result. Played alone it
    /// replays a record, a log at its zone time.
    /// </summary>
    public class ClientBattle
    {
        public readonly Dictionary<int, UnitMono> Units = new Dictionary<int, UnitMono>();
        /// <summary>
        /// The formation slots of units about to enter, by zone object id.
        /// </summary>
        protected readonly Dictionary<int, XSanguoUnitDimic> mDimics = new Dictionary<int, XSanguoUnitDimic>();
        private readonly List<BattleRecordData.EventLog> mLogs;
        private int mNextLog;
        private float mPassTimeMS;

        public bool IsValidate { get; private set; }
        public bool IsOver { get; private set; }
        /// <summary>
        /// Our side (force 0) won.
        /// </summary>
        public bool IsWin { get; private set; }

        protected ClientBattle()
        {
        }

        /// <summary>
        /// A replay of a record's logs; a validation log carries only what the validation keeps.
        /// </summary>
        public ClientBattle(List<BattleRecordData.EventLog> logs, bool isValidate)
        {
            mLogs = logs;
            IsValidate = isValidate;
        }

        /// <summary>
        /// One frame: the logs whose zone time has come are shown; the end of the record ends it.
        /// </summary>
        public virtual void Update()
        {
            if (mLogs == null || IsOver)
            {
                return;
            }
            mPassTimeMS += Time.deltaTime * 1000;
            while (mNextLog < mLogs.Count && mLogs[mNextLog].PassTimeMS <= mPassTimeMS)
            {
                ProcessEvent(mLogs[mNextLog++].EventData);
            }
            if (mNextLog >= mLogs.Count && !IsOver)
            {
                Debuger.LogError("replay ended without a result");
                Over(false);
            }
        }

        public void ProcessEvent(Event e)
        {
            if (e is AddUnitEvent)
            {
                AddUnit((AddUnitEvent)e);
            }
            else if (e is XSGReportOverEvent)
            {
                Over(((XSGReportOverEvent)e).winForce == 0);
            }
            else if (e is XSGValidateResultEvent)
            {
                Over(((XSGValidateResultEvent)e).isWin);
            }
            else if (e is ObjectEvent)
            {
                UnitMono mono;
                if (Units.TryGetValue(((ObjectEvent)e).ObjectID, out mono) && mono != null)
                {
                    UnitEvent(mono, e);
                }
            }
        }

        private void AddUnit(AddUnitEvent e)
        {
            XSanguoUnitDimic dimic;
            if (!mDimics.TryGetValue(e.ObjectID, out dimic))
            {
                dimic = new XSanguoUnitDimic();
                dimic.templateID = e.TemplateID;
                dimic.force = e.Force;
                dimic.ID = e.ObjectID;
            }
            U3DZoneUnit unit = new U3DZoneUnit();
            unit.ObjectID = e.ObjectID;
            unit.TemplateID = e.TemplateID;
            unit.Force = e.Force;
            GardeVanUnitProperties prop = dimic.prop;
            if (prop == null)
            {
                UnitInfo info = Util.BattleMgr.TemplatesMgr.getUnit(e.TemplateID);
                prop = info != null ? info.Properties as GardeVanUnitProperties : null;
            }
            if (prop != null)
            {
                unit.HP = unit.MaxHP = prop.HPMax > 0 ? prop.HPMax : prop.HP;
                unit.MaxMP = prop.MPMax;
                unit.MP = prop.MP;
            }
            UnitMono mono = UnitMono.Create(unit, dimic, e.X, e.Y);
            mono.namePanel = NamePanel.Show().setup(mono);
            Units[e.ObjectID] = mono;
        }

        /// <summary>
        /// Skill actions, damage, healing, anger, the synced HP and MP, tips and death of one unit.
        /// </summary>
        private void UnitEvent(UnitMono mono, Event e)
        {
            U3DZoneUnit unit = mono.unit;
            if (e is UnitHitEvent)
            {
                UnitHitEvent hit = (UnitHitEvent)e;
                unit.HP = Mathf.Clamp(unit.HP - hit.Damage, 0, unit.MaxHP);
                if (hit.Damage > 0 && mono.animater != null)
                {
                    mono.animater.PlayHurt();
                }
                mono.namePanel.showHurt(hit.Damage, hit.Critical);
            }
            else if (e is UnitLaunchSkillEvent)
            {
                SkillTemplate skill = Util.BattleMgr.TemplatesMgr.getSkill(((UnitLaunchSkillEvent)e).SkillID);
                if (skill != null && mono.animater != null)
                {
                    mono.animater.PlayQueueAction(skill.ActionQueue);
                }
            }
            else if (e is XSGValidateHitHPEvent && IsValidate)
            {
                // A validation log has only these; a battle played here has a UnitHitEvent too.
                unit.HP = Mathf.Clamp(unit.HP - ((XSGValidateHitHPEvent)e).damage, 0, unit.MaxHP);
                mono.namePanel.showHurt(((XSGValidateHitHPEvent)e).damage, false);
            }
            else if (e is XSGModifyHPEvent)
            {
                mono.namePanel.showAddHP(((XSGModifyHPEvent)e).hp);
            }
            else if (e is XSGModifyMPEvent)
            {
                unit.MP = Mathf.Clamp(unit.MP + ((XSGModifyMPEvent)e).mp, 0, unit.MaxMP);
                mono.namePanel.showAddMP(((XSGModifyMPEvent)e).mp);
            }
            else if (e is UnitFieldChangedEvent)
            {
                UnitFieldChangedEvent f = (UnitFieldChangedEvent)e;
                unit.MaxHP = f.MaxHP;
                unit.HP = f.HP;
                unit.MaxMP = f.MaxMP;
                unit.MP = f.MP;
                // A validation log has no MP events: its bars follow the changed fields.
                mono.namePanel.freshHPMP();
            }
            else if (e is XSGFlyWordTipsEvent)
            {
                mono.namePanel.showTips(((XSGFlyWordTipsEvent)e).tips);
            }
            else if (e is XSGBigSkillFeatureEvent)
            {
                if (((XSGBigSkillFeatureEvent)e).IsInFeature)
                {
                    FrontCamera.Show().StartFeature(unit.ObjectID, FeatureTime(unit.TemplateID));
                }
            }
            else if (e is UnitDeadEvent)
            {
                unit.HP = 0;
                unit.actionStatus = UnitActionStatus.Dead;
                if (mono.animater != null)
                {
                    mono.animater.PlayDead(true);
                }
            }
        }

        /// <summary>
        /// The length of the unit's ultimate close-up, in seconds (0 when it has none).
        /// </summary>
        private static float FeatureTime(int templateID)
        {
            UnitInfo info = Util.BattleMgr.TemplatesMgr.getUnit(templateID);
            foreach (LaunchSkill ls in info != null ? info.Skills : new List<LaunchSkill>())
            {
                SkillTemplate skill = Util.BattleMgr.TemplatesMgr.getSkill(ls.SkillID);
                GardeVanSkillProperties sp = skill != null ? skill.Properties as GardeVanSkillProperties : null;
                if (sp != null && sp.SkillType == GardeVanSkillType.BigSkill)
                {
                    return sp.totalTimeMS / 1000f;
                }
            }
            return 0;
        }

        /// <summary>
        /// The winners play their win pose; the result shows.
        /// </summary>
        protected void Over(bool isWin)
        {
            if (IsOver)
            {
                return;
            }
            IsOver = true;
            IsWin = isWin;
            foreach (UnitMono mono in Units.Values)
            {
                if (mono != null && mono.animater != null && !mono.unit.IsDead && (mono.unit.Force == 0) == isWin)
                {
                    mono.animater.PlayWin();
                }
            }
            ShowResult(false);
        }

        /// <summary>
        /// Shows the result; the back button (isExit) also leaves the battle, which ends it as a
        /// loss if it was still being fought, and goes back to the sandbox panel.
        /// </summary>
        public void ShowResult(bool isExit)
        {
            if (!IsOver)
            {
                IsOver = true;
                IsWin = false;
            }
            Debuger.Log("battle result: " + (IsWin ? "win" : "lose"));
            if (isExit)
            {
                Util.BattleMgr.BattleExit();
                PanelRuntime.Show();
            }
        }

        public void FeatureStart(int unitID)
        {
            UnitMono mono;
            if (Units.TryGetValue(unitID, out mono) && mono != null)
            {
                mono.XUnitDimic.IsInFeature = true;
            }
        }

        public void FeatureOver()
        {
            foreach (UnitMono mono in Units.Values)
            {
                if (mono != null)
                {
                    mono.XUnitDimic.IsInFeature = false;
                }
            }
        }

        /// <summary>
        /// The battle's objects go.
        /// </summary>
        public virtual void Dispose()
        {
            foreach (UnitMono mono in Units.Values)
            {
                if (mono != null)
                {
                    Object.Destroy(mono.gameObject);
                }
            }
            Units.Clear();
        }
    }
}
