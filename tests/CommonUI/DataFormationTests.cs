/*
 * Checks the formation data layer against DataEnv fixtures: a player's own formation detail, the
 * choice of solo hero and its duel unit, the break table lookups, buff levelling costs, and an
 * opponent's formation built from a PvP view. Each test starts with DataEnv.Reset before it
 * touches the shared GameDataManager and GameConfigManager instances. MyFormation writes its
 * formation into GameDataManager.Instance, so it runs after the reset and after the role is
 * loaded.
 */
using System.Collections.Generic;
using com.GardeVan.Protocol;
using GardeVanCommon.Plugin;
using Xunit;
using Pos = Constants.HeroPositionType;

namespace Tests.CommonUI
{
    public class DataFormationTests
    {
        /// <summary>
        /// Builds formation f1 with heroes in slots 0, 3 and 4. It stores f1 as the only entry of a
        /// fresh FormationData on the global GameDataManager, which replaces any formation data set
        /// before, and returns the same object to the caller.
        /// </summary>
        private static Formation MyFormation()
        {
            Formation f = new Formation { id = "f1", index = 0, CompositeCombat = 9000 };
            // Each view's index matches the position key it is stored under. Of the three heroes,
            // only h101 sits in slot 3.
            f.PosInfo[Pos.Pos0] = new FormationPosView { index = 0, heroId = "h102" };
            f.PosInfo[Pos.Pos3] = new FormationPosView { index = 3, heroId = "h101" };
            f.PosInfo[Pos.Pos4] = new FormationPosView { index = 4, heroId = "h103" };
            FormationData formations = new FormationData();
            formations.FormationList.Add(f);
            GameDataManager.Instance.formationData = formations;
            return f;
        }

        // The line-up with its solo hero and duel unit, the break table and the buff levels.
        [Fact]
        public void LineUpSoloDuelBreakAndBuff()
        {
            DataEnv.Reset();
            // The loaded role supplies the role ID, head and frame checked below. The fight value
            // 9000 is the formation's CompositeCombat, and the count 3 is its filled positions.
            DataEnv.Role();
            FormationDetail detail = FormationDetail.GenerateMyDetailInfo(MyFormation());
            Assert.Equal(("r1", "h1", "f1", 9000, 3), (detail.roleID, detail.roleHead, detail.roleHeadFrame, detail.roleFightVal, detail.formationHeroList.Count));
            // Only Guan Yu is solo-capable and in the middle row.
            Assert.Equal("h101", detail.GetSoloHero().heroView.id);
            Assert.Equal(new List<int> { 101 }, detail.GetSoloHeroIDs());
            // The first argument becomes the unit's identity, 7, while the template 101 is the
            // numeric ID of the solo hero h101.
            DuelUnitView unit = detail.GetOneSoloHeroUnit(7, detail.GetSoloHero());
            Assert.Equal((7, 101, 1100, 80, 77, 800), (unit.identity, unit.templateId, unit.hp, unit.critRate, unit.brave, unit.maxSp));
            Assert.Equal((501, "power", 20), (unit.skill.id, unit.skill.effectProperty, unit.skill.effectValue));

            // Break lookups by level: level 4 yields one entry and level 1 yields two. The
            // instance GetData with the same pair 5, 1 returns the very object GetDataStatic gave,
            // not an equal copy.
            Assert.Equal(new[] { "Break III" }, FormationBreakConfig.GetBreakData(4).ConvertAll(b => b.Name));
            Assert.Equal(2, FormationBreakConfig.GetBreakData(1).Count);
            FormationBreakConfig five = FormationBreakConfig.GetDataStatic(5, 1);
            Assert.Equal((7, 9000), (five.PositionNum, five.Gold));
            Assert.Same(five, five.GetData(new PairsKey { id1 = 5, id2 = 1 }));

            FormationBuffItem buff = new FormationBuffItem();
            buff.config = GameConfigManager.Instance.formationConfig.GetFormationBuffByID("B1");
            buff.info = new FormationBuffView { id = "i1", level = 2, exp = 30 };
            // Level 2 with 30 experience gives these four figures. Raising the same item to level
            // 6 makes both next-level figures 0.
            Assert.Equal((330, 400, 200, 400), (buff.GetProvideExp(), buff.GetNextLvNeedExp(), buff.GetNeedMoney(), buff.GetNextLvNeedMoney()));
            buff.info.level = 6;
            Assert.Equal((0, 0), (buff.GetNextLvNeedExp(), buff.GetNextLvNeedMoney()));
        }

        // The solo stats take the hero's active skills and revives, as the hero's own stats do.
        [Fact]
        public void SoloPropsCarrySkillsAndRevives()
        {
            DataEnv.Reset();
            HeroData hero = DataEnv.Role(level: 12).GetHeroByID("h101");
            GardeVanUnitProperties prop = new FormationDetail().getSoloHeroProp(hero);
            Assert.Equal("1001,1002,1003", prop.LaunchSkillActive);
            Assert.Equal("1002,1001,1003", prop.LaunchSkillQueue);
            Assert.Equal((1, 3000), (prop.rebirthTimes, prop.rebirthTimeMS));
        }

        // An opponent's break comes from the break table by advanced type and level; the head
        // splits into image and frame.
        [Fact]
        public void OpponentBreakFromTable()
        {
            DataEnv.Reset();
            // Installs an empty FormationData so that no formation from another test is present.
            GameDataManager.Instance.formationData = new FormationData();
            PvpOpponentFormationView v = new PvpOpponentFormationView
            {
                view = new FormationView
                {
                    id = "of", buffAdvancedType = 1, battlePower = 4321,
                    buffAdvancedLevels = new[] { new IntIntPair { first = 1, second = 3 } },
                    postions = new[] { new FormationPosView { index = 3, heroId = "h102" } },
                },
                heros = new[] { DataEnv.Hero(102, 20, 0) },
            };
            // The head string h9~f9 is split at the tilde into head h9 and frame f9. The fight
            // value is the view's battlePower 4321, and the break name comes from advanced type 1
            // at level 3.
            FormationDetail foe = FormationDetail.FromPvpOpponentFormationView(v, "r2", "Cao Cao", "h9~f9", 3, 1, 40);
            Assert.Equal("Break III", foe.formation.formationBreak.Name);
            Assert.Equal(("h9", "f9", 4321), (foe.roleHead, foe.roleHeadFrame, foe.roleFightVal));
            Assert.Equal("Zhang Fei", foe.GetHeroDataByHeroId("h102").heroConfig.Name);
        }

        // A buff item without server state provides no experience.
        [Fact]
        public void BuffWithoutStateProvidesNothing()
        {
            DataEnv.Reset();
            FormationBuffItem buff = new FormationBuffItem();
            // Here info is never set, so GetProvideExp must handle a missing info and return 0.
            buff.config = GameConfigManager.Instance.formationConfig.GetFormationBuffByID("B2");
            Assert.Equal(0, buff.GetProvideExp());
        }
    }
}
