using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.ZoneEditor;
using GardeVanCommon.Client;
using GardeVanCommon.Plugin;
using GardeVanCommon.Zone;
using UnityEngine;

namespace XSanguoClient.Battle
{
    /// <summary>
    /// A battle of two formations played on this device: 003's local play runs the zone at the
    /// frame's time, and its events drive the battle's visuals. With recording on, the replay and
    /// the validation log are saved under StorageDir/reports when it ends.
    /// </summary>
    public class RunTimeBattle : ClientBattle
    {
        public readonly XSGBattleLocalPlay Battle;
        private readonly List<XSanguoUnitDimic> mOurRescue;
        private readonly List<XSanguoUnitDimic> mEnemyRescue;
        private readonly MemoryStream mReplay;
        private readonly MemoryStream mValidate;
        private int mNextMessage;
        private float mTickMS;

        public RunTimeBattle(EditorTemplates dataRoot, List<XSanguoUnitDimic> ourFormate, List<XSanguoUnitDimic> ourRescue,
            List<XSanguoUnitDimic> enemyFormate, List<XSanguoUnitDimic> enemyRescue, bool isRecordReplay, bool isRecordValidate)
        {
            // Units left alone take their hated target and fight it.
            GardeVanUnit.UseAutoGuard(true);
            SceneData scene = new SceneData();
            scene.ID = 1;
            scene.Name = "runtime";
            Battle = new XSGBattleLocalPlay(dataRoot, scene, 1);
            Scene.OurForce = 0;
            XSGReplayRecorder replay = null;
            XSGValidateRecorder validate = null;
            if (isRecordReplay)
            {
                mReplay = new MemoryStream();
                replay = new XSGReplayRecorder(dataRoot.Templates, scene.ID, "Report_Replay");
                replay.SetOut(mReplay);
            }
            if (isRecordValidate)
            {
                mValidate = new MemoryStream();
                validate = new XSGValidateRecorder(dataRoot.Templates, scene.ID, "Report_Validate");
                validate.SetOut(mValidate);
            }
            Battle.SetRecoder(replay, validate);

            XSGReportFormationEvent formation = new XSGReportFormationEvent();
            formation.stageName = scene.Name;
            formation.ourName = "our";
            formation.enemyName = "enemy";
            Battle.Zone.queueEvent(formation);
            foreach (XSanguoUnitDimic dimic in ourFormate)
            {
                formation.ourFormation.Add(Info(dimic));
                Enter(dimic, false);
            }
            foreach (XSanguoUnitDimic dimic in enemyFormate)
            {
                formation.enemyFormation.Add(Info(dimic));
                Enter(dimic, false);
            }
            mOurRescue = new List<XSanguoUnitDimic>(ourRescue);
            mEnemyRescue = new List<XSanguoUnitDimic>(enemyRescue);
            Scene.OnUnitDead += OnUnitDead;
        }

        /// <summary>
        /// A fallen unit's side sends in its next rescue unit at once, before the scene counts
        /// the sides left at the end of the tick.
        /// </summary>
        private void OnUnitDead(InstanceZone zone, InstanceUnit unit, InstanceUnit attacker)
        {
            XSanguoUnitDimic dead;
            if (mDimics.TryGetValue(unit.ID, out dead))
            {
                List<XSanguoUnitDimic> rescue = dead.force == 0 ? mOurRescue : mEnemyRescue;
                if (rescue.Count > 0)
                {
                    rescue[0].index = dead.index;
                    Enter(rescue[0], true);
                    rescue.RemoveAt(0);
                }
            }
        }

        public GardeVanScene Scene
        {
            get { return (GardeVanScene)Battle.Zone; }
        }

        private static XSGFormationUnitInfo Info(XSanguoUnitDimic dimic)
        {
            XSGFormationUnitInfo info = new XSGFormationUnitInfo();
            info.templateID = dimic.templateID;
            info.index = dimic.index;
            return info;
        }

        /// <summary>
        /// Puts the unit on its slot: a 3x3 grid a side, the two lines facing each other.
        /// </summary>
        private void Enter(XSanguoUnitDimic dimic, bool isRescue)
        {
            // Only our line is checked for unknown templates; any other such unit stays out.
            if (dimic.prop == null)
            {
                Debuger.LogError("no unit template " + dimic.templateID);
                return;
            }
            UnitInfo info = Scene.Templates.getUnit(dimic.templateID);
            info.Properties = dimic.prop;
            if (dimic.FormateSpeed > 0)
            {
                info.MoveSpeedSEC = dimic.FormateSpeed;
            }
            int slot = dimic.index % 9;
            float x = dimic.force == 0 ? 14 - (slot % 3) * 1.5f : 16 + (slot % 3) * 1.5f;
            float y = 13 + (slot / 3) * 3;
            string name = "u" + dimic.force + "_" + dimic.index;
            dimic.XUnit = isRescue
                ? Scene.AddRescueUnit(info, name, (byte)dimic.force, 1, x, y)
                : (GardeVanUnit)Scene.AddUnit(info, name, (byte)dimic.force, 1, x, y);
            dimic.ID = dimic.XUnit.ID;
            mDimics[dimic.ID] = dimic;
        }

        /// <summary>
        /// The zone ticks that the frame's time holds; their events are shown and the units' state
        /// is taken from the zone.
        /// </summary>
        public override void Update()
        {
            if (IsOver)
            {
                return;
            }
            for (mTickMS += Time.deltaTime * 1000; mTickMS >= Battle.Zone.UpdateIntervalMS; mTickMS -= Battle.Zone.UpdateIntervalMS)
            {
                Battle.Zone.Update();
            }
            List<Event> messages = Battle.Layer.Messages;
            for (; mNextMessage < messages.Count; mNextMessage++)
            {
                ProcessEvent(messages[mNextMessage]);
            }
            foreach (UnitMono mono in Units.Values)
            {
                GardeVanUnit u = mono != null ? mono.XUnitDimic.XUnit : null;
                if (u != null)
                {
                    mono.unit.HP = u.CurrentHP;
                    mono.unit.MaxHP = u.MaxHP;
                    mono.unit.MP = u.CurrentMP;
                    mono.unit.MaxMP = u.MaxMP;
                    mono.unit.actionStatus = u.CurrentActionStatus;
                }
            }
            if (IsOver)
            {
                Battle.StopRecorder();
                Save(mReplay, "Report_Replay.zip");
                Save(mValidate, "Report_Validate.zip");
            }
        }

        private static void Save(MemoryStream record, string name)
        {
            if (record == null)
            {
                return;
            }
            Directory.CreateDirectory(ProjectSystem.StorageDir + "/reports");
            using (FileStream fs = new FileStream(ProjectSystem.StorageDir + "/reports/" + name, FileMode.Create, FileAccess.Write))
            using (GZipStream gz = new GZipStream(fs, CompressionMode.Compress))
            {
                record.WriteTo(gz);
            }
        }

        public void OurAddMaxMP()
        {
            AddMaxMP(0);
        }

        public void EnemyAddMaxMP()
        {
            AddMaxMP(1);
        }

        /// <summary>
        /// Fills the anger of the side's living units, so their big skills are ready.
        /// </summary>
        private void AddMaxMP(int force)
        {
            foreach (XSanguoUnitDimic dimic in mDimics.Values)
            {
                if (dimic.force == force && dimic.XUnit != null && !dimic.XUnit.IsDead)
                {
                    dimic.XUnit.current_mp = dimic.XUnit.max_mp;
                }
            }
        }
    }
}
