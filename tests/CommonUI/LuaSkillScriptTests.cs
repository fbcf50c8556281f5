using System.IO;
using System.Linq;
using GardeVanCommon.Lua;
using GardeVanCommon.Plugin;
using Tests.GardeVanCommon;
using Xunit;

namespace Tests.CommonUI
{
    [Collection("GardeVan")]
    public class LuaSkillScriptTests
    {
        static XSGLuaFactory Factory(params string[] scripts)
        {
            var factory = new XSGLuaFactory { Root = LuaEngine.Root() };
            factory.Init();
            for (int i = 0; i < scripts.Length; i += 2)
            {
                File.WriteAllText(Path.Combine(factory.Root, scripts[i] + ".lua"), scripts[i + 1]);
            }
            return factory;
        }

        // A skill's OH_<id> script, run by the factory on the SLua runtime, decides the
        // blow's damage, calling back into the units through their wrapper.
        [Fact]
        public void SkillScriptDecidesDamage()
        {
            Factory("1001", @"
function OH_1001(hitter, attacker, source)
  if attacker:IsRealDead() or hitter.IsLockHP then return 0 end
  return 700 + GardeVanCommon.Plugin.GardeVanAttackProperties.GardeVanAttackPropType.PHYSICAL * 38.5
end");
            Assert.IsType<XSGLuaFactory>(LuaFactory.Instance);
            var w = new World();
            var a = w.Add(w.Unit(1, 1000, p => p.PhysicsAttack = 100), 1, 2);
            var t = w.Add(w.Unit(2, 1000), 2, 4);
            w.Hit(a, t, w.Skill(10, 20, fromSkillID: 1001));
            Assert.Equal(223, t.CurrentHP);
            w.Tick();
            Assert.True(w.Of<XSGValidateHitHPEvent>().Single().IsSkill);
        }

        // A script that raises an error, or a skill without a script, falls back to the template.
        [Theory]
        [InlineData("1001", "function OH_1001() error('bad skill') end")]
        [InlineData("9999", "function OH_9999() return 1 end")]
        public void FailingOrMissingScriptFallsBack(string file, string source)
        {
            Factory(file, source);
            var w = new World();
            var a = w.Add(w.Unit(1, 1000, p => p.PhysicsAttack = 100), 1, 2);
            var t = w.Add(w.Unit(2, 1000), 2, 4);
            w.Hit(a, t, w.Skill(10, 20, fromSkillID: 1001));
            Assert.Equal(880, t.CurrentHP);
        }

        // The skillTemplate script answers the caps; a script loads once and keeps its state.
        [Fact]
        public void SkillTemplateScriptGivesCapsAndLoadsOnce()
        {
            var factory = Factory("skillTemplate", "loads = (loads or 0) + 1\nfunction GetMaxArmorLimit() return 5000 end\nfunction Loads() return loads end");
            Assert.Equal(5000, XSGSkillTemplateHelper.GetMaxArmorLimit());
            Assert.Equal(0x19c8, XSGSkillTemplateHelper.GetMaxResistLimit());
            Assert.Same(factory.Load("skillTemplate"), factory.Load("skillTemplate"));
            Assert.Equal(1.0, factory.Load("skillTemplate").GetFunction("Loads").Call());
            Assert.Null(factory.Load("skillTemplate").GetFunction("NoSuchFunction"));
            Assert.Null(factory.Load("none"));
        }
    }
}
