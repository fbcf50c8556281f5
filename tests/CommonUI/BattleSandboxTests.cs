using System.IO;
using System.Linq;
using UnityEngine;
using XSanguoClient.Battle;
using Xunit;

namespace Tests.CommonUI
{
    [Collection("GardeVan")]
    public class BattleSandboxTests
    {
        private static string StartBattle(string our, string enemy, string button)
        {
            string dir = BattleEnv.Reset();
            PanelRuntime.Show();
            PlayerLoop.RunFrame();
            BattleEnv.Type("PanelRuntime/ourFormate4", our);
            BattleEnv.Type("PanelRuntime/enemyFormate4", enemy);
            BattleEnv.Click("PanelRuntime/" + button);
            return dir;
        }

        // The sandbox plays the typed formations on 003's local play until one side
        // wins, its events driving the units (skill actions, falling numbers on the bars, the win
        // and dead poses), records it, and the replay and the validation log play back to the same
        // result.
        [Fact]
        public void SandboxBattleRecordsAndReplaysToTheSameResult()
        {
            StartBattle("101", "103", "btnPlayRecord");
            float start = Time.time;
            RunTimeBattle battle = Util.BattleMgr.clientRunTime;
            Assert.Same(battle, Util.BattleMgr.clientBattle);
            Assert.NotNull(PanelRuntimeControl.Get());
            PlayerLoop.RunFrame();
            Assert.Equal(2, battle.Units.Count);
            // The first blow on our unit shows one number.
            UnitMono our = battle.Units.Values.Single(u => u.unit.Force == 0);
            System.Func<int> numbers = () => our.namePanel.GetComponentsInChildren<UILabel>(true).Count(l => l.text.StartsWith("-"));
            Assert.True(PlayerLoop.RunUntil(() => numbers() > 0, 30f));
            Assert.Equal(1, numbers());
            // A skill's start plays its actions: Zhuge Liang's Fire is a queue of two.
            UnitMono enemy = battle.Units.Values.Single(u => u.unit.Force == 1);
            Animation fire = enemy.animater.GetComponent<Animation>();
            Assert.True(PlayerLoop.RunUntil(() => fire.IsPlaying("f_attack01"), 5f));
            Assert.True(PlayerLoop.RunUntil(() => fire.IsPlaying("f_skill01"), 1f));
            BattleEnv.RunBattle();
            float live = Time.time - start;
            Assert.True(battle.IsWin);
            Assert.True(battle.Scene.IsOver);
            Assert.True(enemy.unit.IsDead);
            Assert.Contains(enemy.namePanel.GetComponentsInChildren<UILabel>(true), l => l.text.StartsWith("-"));
            Assert.Equal(0f, enemy.namePanel.sldHP.value);
            Assert.Equal(our.XUnitDimic.HPPercent, our.namePanel.sldHP.value);
            Assert.True(our.animater.GetComponent<Animation>().IsPlaying("f_win"));
            Assert.True(enemy.animater.GetComponent<Animation>().IsPlaying("f_dead"));
            Assert.Equal("101", SettingData.Instance.GetStringKeyValue("Our_formate_4"));
            int[] ourFields = { our.unit.HP, our.unit.MaxHP, our.unit.MP };

            foreach (string button in new[] { "btnReplayRuntime", "btnReplayValidate" })
            {
                Util.BattleMgr.clientBattle.ShowResult(true);
                Assert.Null(Util.BattleMgr.clientBattle);
                PlayerLoop.RunFrame();
                BattleEnv.Click("PanelRuntime/" + button);
                ClientBattle replay = Util.BattleMgr.clientBattle;
                Assert.IsNotType<RunTimeBattle>(replay);
                start = Time.time;
                // The rage bars follow the rage all through (a validation log changes it by its
                // field changes).
                float apart = 0;
                Assert.True(PlayerLoop.RunUntil(() =>
                {
                    foreach (UnitMono u in replay.Units.Values)
                    {
                        apart = Mathf.Max(apart, Mathf.Abs(u.namePanel.sliMP.value - u.XUnitDimic.MPercent));
                    }
                    return replay.IsOver;
                }, 120f));
                Assert.Equal(0f, apart);
                // The battle and its replay both run at the game's time.
                Assert.InRange(Time.time - start, live - 0.1f, live + 0.1f);
                Assert.True(replay.IsWin);
                Assert.Equal(button == "btnReplayValidate", replay.IsValidate);
                Assert.Equal(0, replay.Units.Values.Single(u => u.unit.Force == 1).unit.HP);
                U3DZoneUnit ourReplayed = replay.Units.Values.Single(u => u.unit.Force == 0).unit;
                Assert.Equal(ourFields, new[] { ourReplayed.HP, ourReplayed.MaxHP, ourReplayed.MP });
            }
        }

        // The sandbox screen shows the sandbox panel; our fallen line's rescue enters;
        // leaving it ends the battle.
        [Fact]
        public void SandboxScreenShowsPanelAndEndsBattleOnLeaving()
        {
            BattleEnv.Reset();
            ScreenViewLayer.RegViews(new ScreenViewProxy<StateRunTime>("StateRunTime"));
            ScreenViewLayer.RegViews(new ScreenViewProxy<StateEmpty>("StateEmpty"));
            ScreenViewMgr.Instance.NavTo("StateRunTime");
            PlayerLoop.RunFrame();
            BattleEnv.Type("PanelRuntime/ourFormate0", "102");
            BattleEnv.Type("PanelRuntime/ourRescue0", "103");
            BattleEnv.Type("PanelRuntime/enemyFormate0", "101");
            BattleEnv.Click("PanelRuntime/btnPlayNormal");
            BattleEnv.RunBattle();
            Assert.Contains(Util.BattleMgr.clientBattle.Units.Values, u => u.unit.TemplateID == 103);
            ScreenViewMgr.Instance.NavTo("StateEmpty");
            PlayerLoop.RunFrame();
            Assert.Null(Util.BattleMgr.clientBattle);
            Assert.Empty(Object.FindObjectsOfType<UnitMono>());
            Assert.True(PanelRuntime.Get() == null);
        }

        // The saved inputs fill the panel on the next visit; an unknown template is reported, not
        // thrown; a non-number throws in the click, which is logged and the sandbox still plays.
        [Fact]
        public void SandboxReportsUnknownTemplate()
        {
            StartBattle("999", "102", "btnPlayNormal");
            Assert.Null(Util.BattleMgr.clientBattle);
            Assert.Contains("999", PanelRuntime.Get().labError.text);
            PanelRuntime.Get().ourFormate[4].value = "abc";
            BattleEnv.Click("PanelRuntime/btnPlayNormal");
            Assert.Null(Util.BattleMgr.clientBattle);
            PanelRuntime.Get().ourFormate[4].value = "101";
            BattleEnv.Click("PanelRuntime/btnPlayNormal");
            Assert.NotNull(Util.BattleMgr.clientRunTime);
            Util.BattleMgr.clientBattle.ShowResult(true);
            // As the sandbox's next visit shows it.
            Object.Destroy(PanelRuntime.Get().gameObject);
            PlayerLoop.RunFrame();
            PanelRuntime.Show();
            PlayerLoop.RunFrame();
            Assert.Equal("101", PanelRuntime.Get().ourFormate[4].value);
            Assert.Equal("102", PanelRuntime.Get().enemyFormate[4].value);
        }

        // The runtime controls fill our side's anger and leave the battle for the sandbox, before
        // the units' models have come.
        [Fact]
        public void RuntimeControlsAddAngerAndGoBack()
        {
            StartBattle("101", "102", "btnPlayNormal");
            PlayerLoop.RunFrame();
            BattleEnv.Click("PanelRuntimeControl/btnOurAddMP");
            XSanguoUnitDimic our = Util.BattleMgr.clientRunTime.Units.Values.Single(u => u.unit.Force == 0).XUnitDimic;
            Assert.Equal(our.XUnit.max_mp, our.XUnit.current_mp);
            BattleEnv.Click("PanelRuntimeControl/btnBack");
            Assert.Null(Util.BattleMgr.clientBattle);
            PlayerLoop.RunFrame();
            Assert.Null(PanelRuntimeControl.Get());
            Assert.NotNull(GameObject.Find("PanelRuntime"));
            Assert.Null(GameObject.Find("unit_" + our.ID));
            // The models that came after the battle went go too.
            PlayerLoop.RunFrames(30);
            Assert.Null(GameObject.Find("101"));
        }

        // Replays read their files from StorageDir/reports (not "Storage\reports") and let them
        // go; a plain record and a packed one play too.
        [Fact]
        public void ReplayReadsReportsFolderAndClosesTheFile()
        {
            StartBattle("101", "102", "btnPlayRecord");
            BattleEnv.RunBattle();
            Util.BattleMgr.clientBattle.ShowResult(true);
            PlayerLoop.RunFrame();
            string report = ProjectSystem.StorageDir + "/reports/Report_Replay.zip";
            BattleEnv.Click("PanelRuntime/btnReplayRuntime");
            new FileStream(report, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            BattleEnv.RunBattle();

            // A plain record (the PVP button) and one packed after a header and other data (the
            // fill button) play to the same end.
            MemoryStream raw = new MemoryStream();
            using (FileStream fs = File.OpenRead(report))
            {
                CMPLib.StreamExtensions.ExtDecompressToGZip(fs, raw);
            }
            File.WriteAllBytes(ProjectSystem.StorageDir + "/reports/Report_Generate.zip", raw.ToArray());
            byte[] packed = System.BitConverter.GetBytes((int)raw.Length + 7).Concat(System.BitConverter.GetBytes(3)).Concat(new byte[3]).Concat(raw.ToArray()).ToArray();
            File.WriteAllBytes(ProjectSystem.StorageDir + "/packed.bin", packed);
            foreach (string button in new[] { "btnReplayPVP", "btnReplayFill" })
            {
                Util.BattleMgr.clientBattle.ShowResult(true);
                PlayerLoop.RunFrame();
                PanelRuntime.Get().inputFill.value = "packed.bin";
                BattleEnv.Click("PanelRuntime/" + button);
                BattleEnv.RunBattle();
                Assert.True(Util.BattleMgr.clientBattle.IsWin);
                // The PVP replay takes the panel away and puts up the battle's controls instead.
                Assert.True(PanelRuntime.Get() != null || PanelRuntimeControl.Get() != null);
            }
            new FileStream(ProjectSystem.StorageDir + "/packed.bin", FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }
    }
}
