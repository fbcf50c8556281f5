/*
 * Drives whole battles through the GardeVan plug-in: passive skills fired by scene listeners, a
 * local battle that takes player actions and runs until its report is over, a draw when both sides
 * fall at once, and the replay and validation recorders whose streams are decoded back. Each test
 * builds units, skills and buffs with the World helper and advances with its Tick or the zone's
 * Update. NewBattle and Read are the shared setup and decoding steps. Tests in the "GardeVan"
 * xUnit collection do not run in parallel with each other, since World.Templates and World.Factory
 * are static and shared.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CommonAI.Zone;
using CommonAI.Zone.Replay;
using CommonAI.ZoneClient;
using CommonAIClient.Client;
using CommonLang.IO;
using GardeVanCommon.Client;
using GardeVanCommon.Plugin;
using GardeVanCommon.Zone;
using Xunit;
using BT = GardeVanCommon.Plugin.GardeVanBuffProperties.GardeVanBuffType;
using ListenerType = GardeVanCommon.Plugin.XSGListenerAdapter.ListenerType;

namespace Tests.GardeVanCommon
{
    [Collection("GardeVan")]
    public class BattleTests
    {
        // A scene event fires the listening passive skill, which marks its owner.
        [Theory]
        [InlineData(ListenerType.OnEnemyDead)]
        [InlineData(ListenerType.OnSelfUnitRebirth)]
        [InlineData(ListenerType.OnFatalDeadHit)]
        [InlineData(ListenerType.OnRescueEnter)]
        public void SceneEventFiresPassiveSkill(ListenerType type)
        {
            var w = new World();
            // The listener added below names skill 20, so this template is the one that fires.
            var passive = w.Skill(20, type: GardeVanSkillType.PassiveSkill);
            // The passive casts on its owner, deals no damage and only carries buff 900, so the
            // presence of buff 900 is the sole sign that it fired.
            passive.ExpectTarget = SkillTemplate.CastTarget.Self;
            ((GardeVanAttackProperties)passive.Attack.Properties).isDamage = false;
            passive.Attack.BuffIDs.Add(900);
            // With lifeMS 0, buff 900 is still expected to be present after the three ticks of the
            // rebirth case.
            w.Buff(900, BT.ePOWER, 1, lifeMS: 0);
            // The owner gets one rebirth after 60 ms, so in the rebirth case it comes back. Unit 3
            // gives force 2 a second member and doubles as the template summoned in the rescue
            // case.
            var owner = w.Add(w.Unit(1, 100, p => { p.rebirthTimes = 1; p.rebirthTimeMS = 60; }, 20), 1, 2);
            var enemy = w.Add(w.Unit(2, 100, p => p.PhysicsAttack = 100), 2, 4);
            w.Add(w.Unit(3, 100), 2, 6);
            // Ties the chosen event kind to skill 20 on the owner.
            owner.GetVirtual().AddSceneListener(type, 20, 1);

            // Each case raises its event differently: the owner kills the enemy, the enemy kills
            // the owner and three ticks let the rebirth happen, the enemy hits the owner with an
            // ordinary skill 10, or a rescue unit enters the scene.
            switch (type)
            {
                case ListenerType.OnEnemyDead: enemy.ReduceHP(100, owner); break;
                case ListenerType.OnSelfUnitRebirth: owner.ReduceHP(100, enemy); w.Tick(3); break;
                case ListenerType.OnFatalDeadHit: w.Hit(enemy, owner, w.Skill(10)); break;
                case ListenerType.OnRescueEnter: w.Scene.AddRescueUnit(World.Templates.getUnit(3), "r", 1, 1, 1, 1); break;
            }
            // Whichever event ran, the owner must end alive, either never killed or reborn.
            Assert.False(owner.IsDead);
            Assert.NotNull(owner.GetBuffByID(900));
        }

        /// <summary>
        /// Registers skill 10 (50 extra damage, 60 ms action) and two 300-HP unit templates, then
        /// builds a local battle on scene 7. The player on force 1 and the enemy on force 2 are
        /// added straight into the battle's zone, so its own factory makes them. Marking template 1
        /// as a player makes that factory create a player unit.
        /// </summary>
        private static XSGBattleLocalPlay NewBattle(World w, out GardeVanUnit player, out GardeVanUnit enemy)
        {
            var skill = w.Skill(10, 50);
            skill.ActionTimeMS = 60;
            var pinfo = w.Unit(1, 300, p => p.PhysicsAttack = 100, 10);
            pinfo.UType = UnitInfo.UnitType.PLAYER;
            w.Unit(2, 300, p => p.PhysicsAttack = 60, 10);
            var battle = new XSGBattleLocalPlay(World.Root, new SceneData { ID = 7 }, 1);
            player = (GardeVanUnit)battle.Zone.AddUnit(World.Templates.getUnit(1), "p", 1, 1, 2, 5);
            enemy = (GardeVanUnit)battle.Zone.AddUnit(World.Templates.getUnit(2), "e", 2, 1, 4, 5);
            return battle;
        }

        // The local battle builds its zone through the factory, takes the player's
        // actions, ticks, and hands every event to its layer until the report is over.
        [Fact]
        public void LocalBattleTakesActionsAndRunsToTheEnd()
        {
            var w = new World();
            GardeVanUnit player, enemy;
            var battle = NewBattle(w, out player, out enemy);
            Assert.IsType<GardeVanScene>(battle.Zone);
            // The layer's actor is the player, so the launch sent next is taken as the player's
            // action.
            battle.Layer.Actor = new ZoneObject { ObjectID = player.ID };
            battle.SendAction(new UnitLaunchSkillAction { SkillID = 10 });
            // Four updates let the 60 ms action land. Damage is 100 attack plus the skill's 50,
            // which is 150, so the enemy drops from 300 to 150.
            for (int i = 0; i < 4; i++) battle.Zone.Update();
            Assert.Equal(150, enemy.CurrentHP);
            // The one package sent is the launch action, and the first message the layer received
            // is the client enter-scene event.
            Assert.Equal(1, battle.SendPackages);
            Assert.IsType<ClientEnterScene>(battle.Layer.Messages[0]);

            GardeVanUnit.UseAutoGuard(true);
            // Auto guard stays switched on for the rest of the run. The zone then updates until
            // the scene reports it is over, capped at 500 updates.
            for (int i = 0; i < 500 && !((GardeVanScene)battle.Zone).IsOver; i++) battle.Zone.Update();
            Assert.True(enemy.IsDead);
            // Every received package reached the layer as exactly one message.
            Assert.Equal(battle.RecvPackages, battle.Layer.Messages.Count);
            // Force 1 wins, and the validation result marks it a win.
            Assert.Equal(1, battle.Layer.Messages.OfType<XSGReportOverEvent>().Single().winForce);
            Assert.True(battle.Layer.Messages.OfType<XSGValidateResultEvent>().Single().isWin);
        }

        // Both sides falling in one tick is a draw: no force wins.
        [Fact]
        public void BothSidesFallingIsADraw()
        {
            var w = new World();
            var a = w.Add(w.Unit(1, 100), 1, 2);
            var b = w.Add(w.Unit(2, 100), 2, 4);
            // Each unit kills the other before the tick, so both forces lose their last unit
            // together. The over event then carries byte.MaxValue as the win force, and the result
            // is not a win.
            a.ReduceHP(100, b);
            b.ReduceHP(100, a);
            w.Tick();
            Assert.Equal(byte.MaxValue, w.Of<XSGReportOverEvent>().Single().winForce);
            Assert.False(w.Of<XSGValidateResultEvent>().Single().isWin);
        }

        /// <summary>
        /// Rewinds the stream, decodes the record head, then decodes event logs until the input
        /// ends. The stream must have been written with the same message codec and templates.
        /// </summary>
        private static List<BattleRecordData.EventLog> Read(MemoryStream ms, out BattleRecordData head)
        {
            ms.Position = 0;
            var input = new InputStream(ms, TemplateManager.MessageCodec);
            head = BattleRecordData.DecodeHead(input);
            var logs = new List<BattleRecordData.EventLog>();
            while (!input.IsEnd) logs.Add(BattleRecordData.DecodeLog(World.Templates, input));
            return logs;
        }

        // A whole battle recorded as a replay and as a validation log, both read back.
        [Fact]
        public void RecordersWriteReplayAndValidationLog()
        {
            var w = new World(true);
            GardeVanUnit player, enemy;
            var battle = NewBattle(w, out player, out enemy);
            var replay = new XSGReplayRecorder(World.Templates, 7, "r");
            var validate = new XSGValidateRecorder(World.Templates, 7, "v");
            var rms = new MemoryStream();
            var vms = new MemoryStream();
            replay.SetOut(rms);
            validate.SetOut(vms);
            // Both recorders are attached before any update, so they see the battle from its first
            // event. The queued formation event must turn up in the replay.
            battle.SetRecoder(replay, validate);
            battle.Zone.queueEvent(new XSGReportFormationEvent { ourName = "us", enemyName = "them" });
            // 600 updates are expected to carry the battle through to its over event.
            for (int i = 0; i < 600; i++) battle.Zone.Update();

            BattleRecordData head;
            var rlogs = Read(rms, out head);
            Assert.Equal("1.0", head.Version);
            Assert.Equal(7, head.SceneID);
            Assert.Equal("them", rlogs.Select(l => l.EventData).OfType<XSGReportFormationEvent>().Single().enemyName);
            // The replay holds no validation events and ends with the over event. Its pass times
            // never decrease: each log is zipped with the next, giving pairs (0,1), (1,2) and so
            // on.
            Assert.DoesNotContain(rlogs, l => l.EventData is ValidateEvent);
            Assert.IsType<XSGReportOverEvent>(rlogs.Last().EventData);
            Assert.True(rlogs.Zip(rlogs.Skip(1), (a, b) => a.PassTimeMS <= b.PassTimeMS).All(x => x));

            var vlogs = Read(vms, out head);
            // The validation log keeps only validation events plus unit additions, field changes
            // and deaths. It has at least one hit record and ends with the result.
            Assert.All(vlogs, l => Assert.True(l.EventData is ValidateEvent || l.EventData is AddUnitEvent || l.EventData is UnitFieldChangedEvent || l.EventData is UnitDeadEvent));
            Assert.Contains(vlogs, l => l.EventData is XSGValidateHitHPEvent);
            Assert.IsType<XSGValidateResultEvent>(vlogs.Last().EventData);
        }
    }
}
