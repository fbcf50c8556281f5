/*
 * Tests of buffs in a battle World, where units are added by force and position, buff templates
 * are built with World.Buff and put on units, and the effects are read back from mirrored
 * properties, move speed, skill launches, hate targets and buff lookups. Templates built by
 * World.Buff can be fetched again with World.Templates.getBuff, and World.Tick moves time on so
 * lifetimes run out and halos spread.
 */
using System.Linq;
using CommonAI.Zone;
using GardeVanCommon.Plugin;
using GardeVanCommon.Zone;
using Xunit;
using BT = GardeVanCommon.Plugin.GardeVanBuffProperties.GardeVanBuffType;
using PropType = GardeVanCommon.Plugin.GardeVanAttackProperties.GardeVanAttackPropType;

namespace Tests.GardeVanCommon
{
    [Collection("GardeVan")]
    public class BuffTests
    {
        // Begin and end reach the handler through XSGBuffFactory; stats change, stack
        // with the overlay level, and change back when the lifetime runs out.
        [Fact]
        public void BuffChangesStatsAndChangesBack()
        {
            var w = new World();
            // A force-2 unit is added as well, because a scene holding only force 1 is over after
            // one tick, as HitTests checks.
            var u = w.Add(w.Unit(1, 1000, p => p.PhysicsAttack = 100), 1, 2);
            w.Add(w.Unit(2, 1000), 2, 9);
            var power = w.Buff(90, BT.ePOWER, 50, lifeMS: 90);
            power.IsOverlay = true;
            power.MaxOverlay = 3;
            // Power 50 is added to the base 100, giving 150, and adding the same template again
            // raises the overlay to level 2, giving 200.
            u.AddBuff(power, u);
            Assert.Equal(150, u.GetVirtual().mMirrorProp.PhysicsAttack);
            u.SetMoveSpeed(1);
            u.AddBuff(w.Buff(91, BT.eMOVE_SPEED, 2000, lifeMS: 90), u);
            // A rate of 2000 on speed 1 gives 1.2, which is 1 + 2000/10000.
            Assert.Equal(1.2, u.MoveSpeedSEC, 3);
            u.AddBuff(World.Templates.getBuff(90), u);
            Assert.Equal(200, u.GetVirtual().mMirrorProp.PhysicsAttack);
            // Tick(3) takes both 90 ms lifetimes past their end, so attack drops by the stacked
            // 100, which is recorded as a -100 validate event.
            w.Tick(3);
            Assert.Null(u.GetBuffByID(90));
            Assert.Equal(100, u.GetVirtual().mMirrorProp.PhysicsAttack);
            Assert.Equal(1, u.MoveSpeedSEC, 3);
            Assert.Contains(w.Of<XSGValidatePropertyEvent>(), e => e.property == XSGValidatePropertyEvent.BaseProperty.PhysicsAttack && e.changeValue == -100);

            // A buff taken off by its ID changes back too.
            u.AddBuff(World.Templates.getBuff(90), u);
            u.GetVirtual().RemoveBuff(90);
            Assert.Equal(100, u.GetVirtual().mMirrorProp.PhysicsAttack);

            // A card's own move speed rate counts from the start.
            var fast = w.Add(w.Unit(3, 1000, p => p.MoveSpeedRate = 15000), 1, 3);
            fast.SetMoveSpeed(1);
            // A card rate of 15000 on speed 1 gives 1.5, on the same per-10000 scale as the buff.
            Assert.Equal(1.5, fast.MoveSpeedSEC, 3);
        }

        // An invincible unit takes no debuff; a control immunity refuses control debuffs
        // for its EffectTimes, then goes.
        [Fact]
        public void ImmunitiesRefuseDebuffs()
        {
            var w = new World();
            var u = w.Add(w.Unit(1, 1000), 1, 2);
            var stun = w.Buff(91, BT.eVERTIGO, debuff: true);
            var imc = w.Buff(92, BT.eIMC);
            ((GardeVanBuffProperties)imc.Properties).EffectTimes = 1;
            u.AddBuff(imc, u);
            Assert.Null(u.AddBuff(stun, u));
            Assert.Null(u.GetBuffByID(92));
            Assert.NotNull(u.AddBuff(World.Templates.getBuff(91), u));

            var v = w.Add(w.Unit(2, 1000), 1, 4);
            v.AddBuff(w.Buff(93, BT.eINVINCIBLE), v);
            // eINVINCIBLE refuses the stun without any use count being set.
            Assert.Null(v.AddBuff(World.Templates.getBuff(91), v));
        }

        // A halo spreads to allies (or, as a debuff, to enemies) and its copies go with it.
        [Fact]
        public void HaloSpreadsAndWithdraws()
        {
            var w = new World();
            var src = w.Add(w.Unit(1, 1000), 1, 2);
            var ally = w.Add(w.Unit(2, 1000, p => p.PhysicsAttack = 100), 1, 4);
            var enemy = w.Add(w.Unit(3, 1000, p => p.MagicAttack = 100), 2, 6);
            // Both halos are built with lifeMS 0, and their copies are only checked after a Tick.
            var halo = w.Buff(94, BT.ePOWER, 10, lifeMS: 0);
            ((GardeVanBuffProperties)halo.Properties).IsHaloBuff = true;
            var curse = w.Buff(95, BT.eMAGIC, -10, debuff: true, lifeMS: 0);
            ((GardeVanBuffProperties)curse.Properties).IsHaloBuff = true;
            src.AddBuff(halo, src);
            src.AddBuff(curse, src);
            w.Tick();
            // The ally's 100 becomes 110. The buff halo skips the enemy and the debuff halo skips
            // the ally, so the enemy's MagicAttack goes from 100 to 90.
            Assert.Equal(110, ally.GetVirtual().mMirrorProp.PhysicsAttack);
            Assert.Null(enemy.GetBuffByID(94));
            Assert.Null(ally.GetBuffByID(95));
            Assert.Equal(90, enemy.GetVirtual().mMirrorProp.MagicAttack);
            // Removing the halo from its source also removes the ally's copy and its 10 points.
            src.removeBuff(94);
            Assert.Null(ally.GetBuffByID(94));
            Assert.Equal(100, ally.GetVirtual().mMirrorProp.PhysicsAttack);
        }

        // Status queries and what they block; purge clears dispelable debuffs only.
        [Fact]
        public void StatusBuffsBlockActionsAndPurgeClearsThem()
        {
            var w = new World();
            var u = w.Add(w.Unit(1, 1000, null, 10, 11), 1, 2);
            var taunter = w.Add(w.Unit(2, 1000), 2, 8);
            w.Add(w.Unit(3, 1000), 2, 3);
            var phys = w.Skill(10);
            var magic = w.Skill(11, prop: PropType.MAGIC);
            var vu = u.GetVirtual();

            u.AddBuff(w.Buff(96, BT.eNOMAGIC, debuff: true), u);
            Assert.True(vu.hasSilenceBuff);
            // Silence blocks only the magic skill; the physical skill still launches.
            Assert.False(u.TryLaunchSkill(magic));
            Assert.True(u.TryLaunchSkill(phys));

            u.AddBuff(w.Buff(97, BT.eFROZEN, debuff: true), u);
            // Frozen also counts as a stun status, so the physical skill is blocked too.
            Assert.True(vu.HasFrozenBuff() && vu.HasStunStatus());
            Assert.False(u.TryLaunchSkill(phys));

            u.AddBuff(w.Buff(98, BT.eSCOFF, debuff: true), taunter);
            // The hate target becomes the buff's source unit, not the other enemy, unit 3.
            Assert.Same(taunter, u.mHateSystem.GetHated());

            var dispel = w.Buff(99, BT.eVERTIGO, debuff: true);
            ((GardeVanBuffProperties)dispel.Properties).IsDispelable = true;
            u.AddBuff(dispel, u);
            // Only buff 99 is marked IsDispelable, so the frozen debuff 97 survives the purge.
            vu.PurgeAllDebuff();
            Assert.Null(u.GetBuffByID(99));
            Assert.NotNull(u.GetBuffByID(97));
        }
    }
}
