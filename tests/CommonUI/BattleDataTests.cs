using System.IO;
using System.Linq;
using CommonAI.Zone;
using GardeVanCommon.Plugin;
using GardeVanCommon.Zone;
using UnityEngine;
using XSanguoClient.Battle;
using Xunit;

namespace Tests.CommonUI
{
    // The sandbox's battles on the battle tables of config.sql and the shipped skill
    // scripts, through BattleMgr and 003's rules.
    [Collection("GardeVan")]
    public class BattleDataTests
    {
        private static RunTimeBattle Play(string[] our, string[] enemy)
        {
            BattleEnv.Reset();
            new XSGLuaFactory { Root = Path.Combine(LuaEngine.ShippedRoot, "skill") }.Init();
            PanelRuntime.Show();
            PlayerLoop.RunFrame();
            BattleEnv.Click("PanelRuntime/btnClearData");
            for (int i = 0; i < our.Length; i++)
            {
                BattleEnv.Type("PanelRuntime/ourFormate" + (4 - i), our[i]);
            }
            for (int i = 0; i < enemy.Length; i++)
            {
                BattleEnv.Type("PanelRuntime/enemyFormate" + (4 - i), enemy[i]);
            }
            BattleEnv.Click("PanelRuntime/btnPlayNormal");
            return Util.BattleMgr.clientRunTime;
        }

        private static GardeVanUnit Unit(RunTimeBattle battle, int templateID)
        {
            return battle.Scene.Units.OfType<GardeVanUnit>().First(u => u.Info.TemplateID == templateID);
        }

        // Zhuge Liang's Fire is a magic blow: his magic attack and the blow (80 + 30) less
        // Guan Yu's resist, 109 unless critical, where the physical formula gives 80.
        [Fact]
        public void FireIsResolvedAsMagic()
        {
            RunTimeBattle battle = Play(new[] { "101" }, new[] { "103" });
            System.Func<UnitHitEvent> hit = () => battle.Battle.Layer.Messages.OfType<UnitHitEvent>()
                .FirstOrDefault(e => e.ObjectID == Unit(battle, 101).ID && e.Damage > 0 && !e.Critical);
            Assert.True(PlayerLoop.RunUntil(() => hit() != null, 30f));
            Assert.Equal(109, hit().Damage);
        }

        // Strike's script 1001.lua gives the blow, an eighth of Guan Yu's full HP through
        // the physical formula, and the hit counts as a skill hit of 1001.
        [Fact]
        public void StrikeScriptComputesTheSkillHit()
        {
            RunTimeBattle battle = Play(new[] { "101" }, new[] { "103" });
            System.Func<XSGValidateHitHPEvent> hit = () => battle.Battle.Layer.Messages.OfType<XSGValidateHitHPEvent>()
                .FirstOrDefault(e => e.attackUnitID == Unit(battle, 101).ID);
            Assert.True(PlayerLoop.RunUntil(() => hit() != null, 30f));
            Assert.True(hit().IsSkill);
            Assert.Equal(1001, hit().attackSkillID);
            Assert.Equal(900 / 8, hit().damage);
        }

        // Roar's Daze stuns its target for its 1.5 s; Triumph's Haste halves Guan Yu's
        // launch interval for its 3 s.
        [Fact]
        public void BuffsBeginActAndEnd()
        {
            RunTimeBattle battle = Play(new[] { "101", "102" }, new[] { "103", "103" });
            GardeVanUnit dazed = null;
            Assert.True(PlayerLoop.RunUntil(() => (dazed = battle.Scene.Units.OfType<GardeVanUnit>().FirstOrDefault(u => u.GetBuffByID(3002) != null)) != null, 30f));
            Assert.True(dazed.GetVirtual().hasStunBuff);
            float start = Time.time;
            Assert.True(PlayerLoop.RunUntil(() => dazed.GetBuffByID(3002) == null, 30f));
            Assert.InRange(Time.time - start, 1.3f, 1.6f);
            Assert.False(dazed.GetVirtual().hasStunBuff);

            GardeVanUnit guanYu = Unit(battle, 101);
            Assert.True(PlayerLoop.RunUntil(() => guanYu.GetBuffByID(3001) != null, 60f));
            Assert.Equal(1000, guanYu.GetVirtual().mMirrorProp.LaunchSkillInterval);
            start = Time.time;
            Assert.True(PlayerLoop.RunUntil(() => guanYu.GetBuffByID(3001) == null, 30f));
            Assert.InRange(Time.time - start, 2.8f, 3.1f);
            Assert.Equal(2000, guanYu.GetVirtual().mMirrorProp.LaunchSkillInterval);
        }

        // Fire launches its spell, 003's spell object, which flies to Guan Yu and strikes.
        [Fact]
        public void FireSpellFliesAndHits()
        {
            RunTimeBattle battle = Play(new[] { "101" }, new[] { "103" });
            GardeVanUnit guanYu = Unit(battle, 101);
            Assert.True(PlayerLoop.RunUntil(() => battle.Scene.Spells.Any(), 30f));
            var spell = Assert.IsType<GardeVanSpell>(battle.Scene.Spells.Single());
            float far = System.Math.Abs(spell.X - guanYu.X);
            PlayerLoop.RunFrame();
            Assert.True(System.Math.Abs(spell.X - guanYu.X) < far);
            Assert.Equal(guanYu.MaxHP, guanYu.CurrentHP);
            Assert.True(PlayerLoop.RunUntil(() => !battle.Scene.Spells.Any(), 5f));
            Assert.True(guanYu.CurrentHP < guanYu.MaxHP);
        }

        // Strike's script listens for an enemy's death, which fires Guan Yu's passive
        // Triumph on himself: its Haste.
        [Fact]
        public void EnemyDeathFiresPassiveSkill()
        {
            RunTimeBattle battle = Play(new[] { "101" }, new[] { "103" });
            GardeVanUnit guanYu = Unit(battle, 101);
            Assert.True(PlayerLoop.RunUntil(() => Unit(battle, 103).CurrentHP < 400, 30f));
            Assert.Null(guanYu.GetBuffByID(3001));
            BattleEnv.RunBattle();
            Assert.True(battle.IsWin);
            Assert.NotNull(guanYu.GetBuffByID(3001));
        }
    }
}
