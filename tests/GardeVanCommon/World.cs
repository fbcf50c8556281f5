/*
 * Builds a GardeVan zone for tests the way the program wires it. The static constructor sets the
 * shared factory and loads the template root once per process. Each World then makes its own scene
 * with itself as listener, so every zone event lands in Events. Tests register templates through
 * Unit, Skill and Buff, place units with Add, and drive the zone with Hit and Tick. ScriptLua
 * serves named C# delegates as script functions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using GardeVanCommon.Lua;
using GardeVanCommon.Plugin;
using GardeVanCommon.Zone;
using Xunit;

namespace Tests.GardeVanCommon
{
    // The plug-in keeps global state (factory, singletons), so its tests run one at a time.
    [CollectionDefinition("GardeVan", DisableParallelization = true)]
    public class GardeVanCollection { }

    /// <summary>
    /// Joins the plug-in as the program does: TemplateManager with GardeVanZoneFactory and
    /// GardeVanFormula, then a GardeVanScene from the factory.
    /// </summary>
    public class World : InstanceZoneListener
    {
        public static readonly GardeVanZoneFactory Factory = new GardeVanZoneFactory();
        // The data root loads once per process, as in the program; its plug-in setup runs once.
        public static readonly TemplateManager Templates;
        public static readonly EditorTemplates Root;

        static World()
        {
            // SetFactory runs before any TemplateManager is built; the cast on ExtConfig below
            // throws InvalidCastException if the manager's config is not a GardeVanConfig.
            TemplateManager.SetFactory(Factory);
            Templates = new TemplateManager();
            ((GardeVanConfig)Templates.ExtConfig).Version = "1.0";
            Root = new EditorTemplates(Templates);
        }

        public readonly SceneData Data = new SceneData();
        public readonly GardeVanScene Scene;
        public readonly List<Event> Events = new List<Event>();

        public World(bool autoGuard = false)
        {
            // Both switches are set through a type and a singleton, not through this instance, so
            // every World sets them again rather than keep what the previous test left.
            GardeVanUnit.UseAutoGuard(autoGuard);
            XSGTestHelper.GetInstance().UseLuaFunction = true;
            // Passing this as the listener is what routes zone events into onEventHandler.
            Scene = (GardeVanScene)Factory.CreateEditorScene(Templates, this, Data, null, 1);
        }

        /// <summary>
        /// Events keep arrival order and are never cleared, so a test sees everything since its
        /// World was made.
        /// </summary>
        public void onEventHandler(Event e) { Events.Add(e); }

        /// <summary>
        /// Filters by runtime type, so asking for a base event type also returns its subclasses.
        /// </summary>
        public IEnumerable<T> Of<T>() { return Events.OfType<T>(); }

        /// <summary>A unit template; crit, dodge and defence off so blows are exact.</summary>
        public UnitInfo Unit(int id, int hp, Action<GardeVanUnitProperties> set = null, params int[] skills)
        {
            var info = new UnitInfo { TemplateID = id, Name = "u" + id, HealthPoint = hp };
            var p = (GardeVanUnitProperties)info.Properties;
            p.HP = hp;
            p.CriticalStrike = 0;
            p.CriticalStrikeRate = -1;
            p.DodgeRate = -1;
            p.PhysicsDefense = 0;
            p.MagicDefence = 0;
            // The caller's setter runs after the defaults, so it can override any of them, for
            // example turn dodge back on.
            if (set != null) set(p);
            foreach (int s in skills) info.Skills.Add(new LaunchSkill(s));
            Templates.AddUnit(info);
            return info;
        }

        public GardeVanUnit Add(UnitInfo info, byte force, float x, float y = 5)
        {
            // The template is fetched again from Templates by TemplateID. Because y defaults to 5,
            // units placed only by x stand on one line: x=0 and x=2 are 2 apart.
            return (GardeVanUnit)Scene.AddUnit(Templates.getUnit(info.TemplateID), info.Name, force, 1, x, y);
        }

        public SkillTemplate Skill(int id, int attack = 0, GardeVanSkillType type = GardeVanSkillType.NormalSkill,
            GardeVanAttackProperties.GardeVanAttackPropType prop = GardeVanAttackProperties.GardeVanAttackPropType.PHYSICAL, int fromSkillID = 0)
        {
            var s = new SkillTemplate { TemplateID = id, Name = "s" + id, CoolDownMS = 0, AttackRange = 3 };
            s.Attack.Attack = attack;
            var sp = (GardeVanSkillProperties)s.Properties;
            sp.SkillType = type;
            sp.SkillProp = prop;
            var ap = (GardeVanAttackProperties)s.Attack.Properties;
            // The same prop goes into both the skill properties and the attack properties, so the
            // two never disagree.
            ap.attackPropType = prop;
            ap.fromSkillID = fromSkillID;
            Templates.AddSkill(s);
            return s;
        }

        public BuffTemplate Buff(int id, GardeVanBuffProperties.GardeVanBuffType type, int effect = 0, bool debuff = false, int lifeMS = 1000)
        {
            var b = new BuffTemplate { TemplateID = id, Name = "b" + id, LifeTimeMS = lifeMS };
            var p = (GardeVanBuffProperties)b.Properties;
            p.BuffType = type;
            p.EffectValue = effect;
            p.IsDebuff = debuff;
            Templates.AddBuff(b);
            return b;
        }

        /// <summary>A blow of the skill from attacker to target, through the zone.</summary>
        public void Hit(GardeVanUnit attacker, GardeVanUnit target, SkillTemplate skill)
        {
            // Each blow wraps a Clone of the template's AttackProp, and FromSkill links the source
            // back to the skill template before doHit receives it.
            var src = new CommonAI.Zone.Instance.Formula.AttackSource((AttackProp)skill.Attack.Clone());
            src.FromSkill = skill;
            Scene.doHit(attacker, target, src);
        }

        public void Tick(int n = 1)
        {
            // One Update per step; an n of zero or less runs none.
            for (int i = 0; i < n; i++) Scene.Update();
        }
    }

    /// <summary>Scripts by name, standing in for the Lua engine the plug-in calls.</summary>
    public class ScriptLua : LuaFactory, ILuaState
    {
        /// <summary>
        /// Keys are the function names a script asks for; each delegate gets the call's arguments
        /// as one array and returns one value.
        /// </summary>
        public readonly Dictionary<string, Func<object[], object>> Functions = new Dictionary<string, Func<object[], object>>();
        public string File;

        public override void Init() { }
        /// <summary>
        /// Only a name equal to File loads, and it returns this same object; any other name gives
        /// null.
        /// </summary>
        public override ILuaState Load(string filename) { return filename == File ? this : null; }

        public ILuaFunction GetFunction(string name)
        {
            Func<object[], object> f;
            // An unknown name yields null instead of throwing.
            return Functions.TryGetValue(name, out f) ? new Fn(f) : null;
        }

        private class Fn : ILuaFunction
        {
            private readonly Func<object[], object> mF;
            public Fn(Func<object[], object> f) { mF = f; }
            public object Call(params object[] args) { return mF(args); }
        }
    }
}
