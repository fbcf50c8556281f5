/*
 * Checks HeroData for hero h101, built by DataEnv.Role at several role levels and awaken states.
 * It covers config lookups, skill opening by level, relations, the quality sprite, and the battle
 * properties that getGardeVanHeroProp derives. Every test resets the fixtures and reads the hero
 * back through the role's GetHeroByID.
 */
using System.Collections.Generic;
using GardeVanCommon.Plugin;
using Xunit;

namespace Tests.CommonUI
{
    public class DataHeroTests
    {
        // A hero from its view and config: awakening, skill open levels, relations and
        // battle stats.
        [Fact]
        public void HeroFromViewAndConfig()
        {
            DataEnv.Reset();
            // At level 5, skill 1002 is open but 1003 is not, so the active list stops at
            // 1001,1002.
            HeroData hero = DataEnv.Role(level: 5).GetHeroByID("h101");
            Assert.Equal(("Guan Yu", 101, false), (hero.heroConfig.Name, hero.TemplateID, hero.IsAwaken));
            Assert.True(hero.IsSkillOpen(1002));
            Assert.False(hero.IsSkillOpen(1003));
            Assert.Equal("1001,1002", hero.getActiveSkill());
            Assert.Equal(50, hero.getNeedSoulNum());
            Assert.Equal(new List<string> { "E100", "E101", "E102" }, hero.GetRelationEquip());
            Assert.Equal(new[] { "102", "103" }, hero.GetRelationHeros().ConvertAll(y => y.Class1));
            Assert.Equal("frame_violet", hero.GetQualitySpriteName());

            GardeVanUnitProperties prop = hero.getGardeVanHeroProp();
            // HP starts equal to HPMax. No reviving skill is open at level 5, so both revive
            // fields stay 0.
            Assert.Equal((1100, 1100, 30, 800, 1200, 5000), (prop.HP, prop.HPMax, prop.CriticalStrikeRate, prop.MPMax, prop.LaunchSkillInterval, prop.combatValue));
            Assert.Equal((0, 0), (prop.rebirthTimes, prop.rebirthTimeMS));
        }

        // At level 12 the reviving skill opens; awakening adds its skill and switches template.
        [Fact]
        public void OpenReviveAndAwakenSkills()
        {
            DataEnv.Reset();
            HeroData hero = DataEnv.Role(level: 12, awaken: 2).GetHeroByID("h101");
            Assert.Equal((true, 1101), (hero.IsAwaken, hero.TemplateID));
            // Awaken state 2 appends skill 1004 after the three skills opened by level.
            Assert.Equal(new List<int> { 1001, 1002, 1003, 1004 }, hero.GetActiveSkillIDList());
            GardeVanUnitProperties prop = hero.getGardeVanHeroProp();
            // The launch queue differs from the active order: 1002 goes before 1001, and the rest
            // follow in list order.
            Assert.Equal(("1001,1002,1003,1004", "1002,1001,1003,1004"), (prop.LaunchSkillActive, prop.LaunchSkillQueue));
            Assert.Equal((1, 3000), (prop.rebirthTimes, prop.rebirthTimeMS));
        }

        // A skill opens at exactly its open level (10 for 1003); only awaken state 2 awakens.
        [Fact]
        public void SkillOpensAtItsLevelAndOnlyState2Awakens()
        {
            DataEnv.Reset();
            HeroData hero = DataEnv.Role(level: 10, awaken: 1).GetHeroByID("h101");
            // Level 10 equals the open level of skill 1003, so the level check is inclusive.
            // Awaken state 1 keeps the base template 101.
            Assert.True(hero.IsSkillOpen(1003));
            Assert.Equal((false, 101), (hero.IsAwaken, hero.TemplateID));
        }
    }
}
