/*
 * Tests of the battle factory and the damage formula in a World. Units are added by force and
 * position, and hits go either through World.Hit or straight to World.Factory.Formula.OnHit.
 * Events raised by a hit are read with Of<T> after a Tick. Results are checked on HP, MP (rage),
 * the value OnHit returns, fly-word tips and validate events. OH_ functions registered on a
 * ScriptLua decide what skill and buff scripts return.
 */
using System;
using System.Linq;
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Instance.Formula;
using GardeVanCommon.Plugin;
using GardeVanCommon.Zone;
using Xunit;
using PropType = GardeVanCommon.Plugin.GardeVanAttackProperties.GardeVanAttackPropType;

namespace Tests.GardeVanCommon
{
    [Collection("GardeVan")]
    public class HitTests
    {
        // The factory makes the scene, units, spells, items, hate systems and properties.
        [Fact]
        public void FactoryMakesEveryBattleObject()
        {
            var w = new World();
            var spell = new SpellTemplate { TemplateID = 50, MoveSpeedSEC = 0.1f };
            World.Templates.AddSpell(spell);
            // Skill 11 launches spell 50, so launching it leaves exactly one spell in the scene
            // after the next Tick.
            w.Skill(11).Spell = new LaunchSpell { SpellID = 50 };
            var pinfo = w.Unit(1, 100, null, 11);
            // UType PLAYER makes the factory build a GardeVanPlayerUnit, while the other unit
            // stays a plain GardeVanUnit.
            pinfo.UType = UnitInfo.UnitType.PLAYER;
            var player = w.Add(pinfo, 1, 2);
            var npc = w.Add(w.Unit(2, 100), 2, 4);
            var item = w.Scene.AddItem(new ItemTemplate { TemplateID = 60 }, "i", 0, null, 1, 1);

            Assert.IsType<GardeVanPlayerUnit>(player);
            Assert.IsType<GardeVanUnit>(npc);
            Assert.Same(npc, npc.GetVirtual().mUnit);
            Assert.IsType<GardeVanHateSystem>(npc.mHateSystem);
            Assert.IsType<XSGElementItem>(item);
            Assert.IsType<GardeVanSpellProperties>(spell.Properties);
            Assert.IsType<GardeVanBuffProperties>(new BuffTemplate().Properties);
            Assert.IsType<GardeVanSceneProperties>(w.Data.Properties);
            Assert.IsType<GardeVanConfig>(World.Templates.ExtConfig);
            Assert.True(((GardeVanPlayerUnit)player).PlayerLaunchSkill(11));
            w.Tick();
            Assert.IsType<GardeVanSpell>(w.Scene.Spells.Single());
            // World.Factory.GardeVanScene refers to this world's scene.
            Assert.Same(w.Scene, World.Factory.GardeVanScene);
        }

        // Physical and magic damage on an enemy, heal on an ally; a blow of no skill
        // (id 0) is a plain physical attack.
        [Theory]
        [InlineData(PropType.PHYSICAL, 2001, 2, 380)]
        [InlineData(PropType.MAGIC, 2001, 2, 400)]
        [InlineData(PropType.MAGIC, 0, 2, 380)]
        [InlineData(PropType.PHYSICAL, 2001, 1, 600)]
        public void HitDamagesEnemiesAndHealsAllies(PropType prop, int skillID, byte targetForce, int hpAfter)
        {
            var w = new World();
            var a = w.Add(w.Unit(1, 1000, p => { p.PhysicsAttack = 100; p.MagicAttack = 80; }), 1, 2);
            var t = w.Add(w.Unit(2, 500, p => p.HPMax = 1000), targetForce, 4);
            w.Hit(a, t, w.Skill(10, 20, prop: prop, fromSkillID: skillID));
            // The target starts at 500 of 1000 HP. A physical hit with attack 100 takes 120,
            // leaving 380. A magic hit with 80 takes 100, leaving 400. Skill id 0 ignores MAGIC
            // and takes the physical 120. An ally on force 1 is healed by 100, up to 600.
            Assert.Equal(hpAfter, t.CurrentHP);
        }

        // Dodge, miss and crit rolls, and the rage a hit gives.
        [Fact]
        public void HitRollsDodgeMissCritAndGivesRage()
        {
            var w = new World();
            var skill = w.Skill(10, 0);
            var a = w.Add(w.Unit(1, 1000, p => { p.PhysicsAttack = 100; p.CriticalStrikeRate = 20000; p.HitRate = 0; }), 1, 2);
            var dodger = w.Add(w.Unit(2, 1000, p => { p.DodgeRate = 10000; }), 2, 4);
            var t = w.Add(w.Unit(3, 1000), 2, 6);
            var formula = World.Factory.Formula;

            a.GetVirtual().mMirrorProp.HitRate = 10000;
            // HitRate 10000 against DodgeRate 10000 gives 0, and after the Tick this shows as a
            // "dodge" tip.
            Assert.Equal(0, formula.OnHit(a, new AttackSource((AttackProp)skill.Attack.Clone()) { FromSkill = skill }, dodger));

            int mp = t.CurrentMP;
            a.GetVirtual().mMirrorProp.HitRate = 0;
            bool crit = false, normal = false, miss = false;
            // With HitRate 0 and CriticalStrikeRate 20000 the rolls vary. The loop stops once a
            // miss (0), a normal hit (100) and a crit (150, 1.5 times) have each appeared, or
            // after 300 tries.
            for (int i = 0; i < 300 && !(crit && normal && miss); i++)
            {
                // Each roll gets its own AttackSource and a cloned AttackProp, and OutIsCritical
                // is read from that roll's source.
                var src = new AttackSource((AttackProp)skill.Attack.Clone()) { FromSkill = skill };
                int d = formula.OnHit(a, src, t);
                if (d == 0) miss = true;
                else if (src.OutIsCritical) { crit = true; Assert.Equal(150, d); }
                else { normal = true; Assert.Equal(100, d); }
            }
            Assert.True(crit && normal && miss);
            // Being hit raises the target's MP, which is its rage.
            Assert.True(t.CurrentMP > mp);
            w.Tick();
            Assert.Contains(w.Of<XSGFlyWordTipsEvent>(), e => e.tips == "dodge");
            Assert.Contains(w.Of<XSGFlyWordTipsEvent>(), e => e.tips == "miss");
        }

        // A kill pays the killer 300 rage, also when both units share one template.
        [Fact]
        public void KillPaysTheKillerRage()
        {
            var w = new World();
            var info = w.Unit(1, 100, p => p.PhysicsAttack = 1000);
            var a = w.Add(info, 1, 2);
            // Both units share one UnitInfo, and the kill must still pay the attacker.
            var t = w.Add(info, 2, 4);
            int mp = a.CurrentMP;
            w.Hit(a, t, w.Skill(10));
            w.Tick();
            Assert.True(t.IsDead);
            // The gain is exactly 300, so the attacker's own hit adds no MP here.
            Assert.Equal(mp + 300, a.CurrentMP);
        }

        // Buffs cut damage (CalBuffEffect) and the HP lock keeps the unit alive.
        [Fact]
        public void BuffsCutDamageAndHpLockHolds()
        {
            var w = new World();
            var a = w.Add(w.Unit(1, 1000, p => { p.PhysicsAttack = 100; p.MagicAttack = 100; }), 1, 2);
            var t = w.Add(w.Unit(2, 50), 2, 4);
            t.AddBuff(w.Buff(70, GardeVanBuffProperties.GardeVanBuffType.eIMP), t);
            w.Hit(a, t, w.Skill(10));
            // eIMP cancels the physical hit, so HP stays at 50 and an "immunity" tip is raised.
            Assert.Equal(50, t.CurrentHP);
            t.AddBuff(w.Buff(71, GardeVanBuffProperties.GardeVanBuffType.eHPLOCK), t);
            w.Hit(a, t, w.Skill(11, prop: PropType.MAGIC, fromSkillID: 2001));
            // eHPLOCK leaves 1 HP after a magic skill-2001 hit that would take 100 from the 50
            // left.
            Assert.Equal(1, t.CurrentHP);
            w.Tick();
            Assert.Contains(w.Of<XSGFlyWordTipsEvent>(), e => e.tips == "immunity");
            Assert.Contains(w.Of<XSGFlyWordTipsEvent>(), e => e.tips == "lockHP");
        }

        // The skill's OH_<id> script decides the damage; without a script, or when it
        // fails, skill template 0 does.
        [Theory]
        [InlineData("1001", false, 777)]
        [InlineData("other", false, 120)]
        [InlineData("1001", true, 120)]
        public void SkillScriptOrTemplateZeroGivesDamage(string file, bool fails, int damage)
        {
            var lua = new ScriptLua { File = file };
            // The handler throws when fails is set, and the formula then falls back to skill
            // template 0.
            lua.Functions["OH_1001"] = args => { if (fails) throw new InvalidOperationException(); return 777.0; };
            var w = new World();
            var a = w.Add(w.Unit(1, 1000, p => p.PhysicsAttack = 100), 1, 2);
            var t = w.Add(w.Unit(2, 1000), 2, 4);
            w.Hit(a, t, w.Skill(10, 20, fromSkillID: 1001));
            // The script gives 777. Template 0 gives 120 from attack 100, leaving 880. IsSkill is
            // true only when the script's number was used.
            Assert.Equal(1000 - damage, t.CurrentHP);
            w.Tick();
            var rec = w.Of<XSGValidateHitHPEvent>().Single();
            Assert.Equal(damage, rec.damage);
            Assert.Equal(damage == 777, rec.IsSkill);
        }

        // The mended EXPAND buff takes the script's number, which Lua gives as a double.
        [Fact]
        public void ExpandBuffScriptDamageArrivesAsDouble()
        {
            var lua = new ScriptLua { File = "5" };
            // File "5" matches both the buff's 5 and the key OH_5_0. The function returns 25.0, a
            // double.
            lua.Functions["OH_5_0"] = args => 25.0;
            var w = new World();
            var a = w.Add(w.Unit(1, 1000), 1, 2);
            var t = w.Add(w.Unit(2, 1000), 2, 4);
            var buff = w.Buff(80, GardeVanBuffProperties.GardeVanBuffType.eEXPAND, 5);
            // A 30 ms hit interval with an empty AttackProp key frame makes the buff hit on the
            // Tick: 1000 - 25 = 975.
            buff.HitIntervalMS = 30;
            buff.HitKeyFrame = new BuffTemplate.KeyFrame { Attack = new AttackProp() };
            t.AddBuff(buff, a);
            w.Tick();
            Assert.Equal(975, t.CurrentHP);

            // With no script to load, the damage passes through.
            var b = w.Add(w.Unit(3, 1000, p => p.PhysicsAttack = 100), 1, 2);
            var t2 = w.Add(w.Unit(4, 1000), 2, 4);
            // The buff uses 6, so no script loads, and the 120 from attack 100 reaches the target
            // unchanged, leaving 880.
            t2.AddBuff(w.Buff(81, GardeVanBuffProperties.GardeVanBuffType.eEXPAND, 6), b);
            w.Hit(b, t2, w.Skill(10, 20));
            Assert.Equal(880, t2.CurrentHP);
        }

        // Once the scene is over, every hit deals nothing.
        [Fact]
        public void NoDamageAfterTheBattleIsOver()
        {
            var w = new World();
            var a = w.Add(w.Unit(1, 1000, p => p.PhysicsAttack = 100), 1, 2);
            // Both units are on force 1, so no enemy is left and the scene is over after one Tick.
            var t = w.Add(w.Unit(2, 1000), 1, 4);
            w.Tick();
            Assert.True(w.Scene.IsOver);
            var skill = w.Skill(10);
            // Once the scene is over, OnHit returns 0 even with attack 100.
            Assert.Equal(0, World.Factory.Formula.OnHit(a, new AttackSource(skill.Attack) { FromSkill = skill }, t));
        }
    }
}
