// Stand-in for the CommonAI battle engine: templates (units, skills, spells, buffs, items, scenes) and the template manager.
using System;
using System.Collections.Generic;
using CommonLang.IO;
using CommonAI.Zone.Instance;

namespace CommonAI.Zone
{
    // Extension data that the plug-in's factory gives every template.
    public interface IUnitProperties : ICloneable { }
    public interface ISkillProperties : ICloneable { }
    public interface ISpellProperties : ICloneable { }
    public interface IBuffProperties : ICloneable { }
    public interface IItemProperties : ICloneable { }
    public interface IAttackProperties : ICloneable { }
    public interface ISceneProperties : ICloneable { }
    public interface IUnitTriggerProperties : ICloneable { }
    public interface ICommonConfig { }

    /// <summary>Serialisable data kept by id; subclasses add their fields after the base's.</summary>
    public abstract class ISNData : IExternalizable
    {
        public virtual void WriteExternal(IOutputStream output) { }
        public virtual void ReadExternal(IInputStream input) { }
    }

    /// <summary>Engine settings.</summary>
    public class CommonConfig
    {
        public int AI_MOVE_AI_HOLD_TIME_MS = 500;
    }

    /// <summary>One blow: its base value and the plug-in's attack data.</summary>
    public class AttackProp : ICloneable
    {
        public int Attack;
        public IAttackProperties Properties = TemplateManager.Factory.CreateAttackProperties();
        /// <summary>Buffs the blow puts on its target.</summary>
        public List<int> BuffIDs = new List<int>();

        public object Clone()
        {
            var a = (AttackProp)MemberwiseClone();
            a.Properties = (IAttackProperties)Properties.Clone();
            a.BuffIDs = new List<int>(BuffIDs);
            return a;
        }
    }

    public class LaunchSkill : ISNData
    {
        public int SkillID;
        public int Priority;
        public bool AutoLaunch = true;
        public LaunchSkill() { }
        public LaunchSkill(int skillID) { SkillID = skillID; }

        public override void WriteExternal(IOutputStream output) { output.PutS32(SkillID); output.PutS32(Priority); output.PutBool(AutoLaunch); }
        public override void ReadExternal(IInputStream input) { SkillID = input.GetS32(); Priority = input.GetS32(); AutoLaunch = input.GetBool(); }
    }

    public class LaunchSpell : ISNData
    {
        /// <summary>Where the spells start: one at the launcher, or several spread over an arc.</summary>
        public enum PosType { POS_TYPE_SINGLE, POS_TYPE_FAN }

        public int SpellID;
        public float LaunchPercent = 100;
        public PosType PType;
        public int Count = 1;
        public float Angle;
        public float StartAngle;
        public bool FromUnitBody = true;
        public float LaunchSpellHeight;
        public float LaunchSpellRadius;
        public int ChainLevel;
        public LaunchSpell() { }

        public override void WriteExternal(IOutputStream output)
        {
            output.PutS32(SpellID); output.PutF32(LaunchPercent); output.PutS32((int)PType); output.PutS32(Count);
            output.PutF32(Angle); output.PutF32(StartAngle); output.PutBool(FromUnitBody);
            output.PutF32(LaunchSpellHeight); output.PutF32(LaunchSpellRadius); output.PutS32(ChainLevel);
        }

        public override void ReadExternal(IInputStream input)
        {
            SpellID = input.GetS32(); LaunchPercent = input.GetF32(); PType = (PosType)input.GetS32(); Count = input.GetS32();
            Angle = input.GetF32(); StartAngle = input.GetF32(); FromUnitBody = input.GetBool();
            LaunchSpellHeight = input.GetF32(); LaunchSpellRadius = input.GetF32(); ChainLevel = input.GetS32();
        }
    }

    public class SummonUnit
    {
        public int UnitTemplateID;
        public string Name;
    }

    public class SkillTemplate : ICloneable
    {
        public enum CastTarget { Enemy, Alias, Self, EnemyAndAlias }

        public int TemplateID;
        public string Name;
        public CastTarget ExpectTarget = CastTarget.Enemy;
        public float AttackRange = 2;
        public int CoolDownMS = 1000;
        /// <summary>Time from launch to the blow.</summary>
        public int ActionTimeMS = 0;
        public AttackProp Attack = new AttackProp();
        public LaunchSpell Spell;
        public SummonUnit Summon;
        public ISkillProperties Properties = TemplateManager.Factory.CreateSkillProperties();

        // Editor settings the Lua wrapper exposes.
        public enum SelectRange { Round, Line, Fan }
        public string IconName;
        public List<UnitActionData> ActionQueue = new List<UnitActionData>();
        public bool IsSingleAction;
        public int SingleActionCoolDownMS;
        public bool IsCoolDownWithAction;
        public bool IsMoveable;
        public bool IsFaceable = true;
        public bool IsCounter;
        public int ActionPriority;
        public float ActionSpeedRate = 1;
        public float BodyScale = 1;
        public float AttackAngle;
        public bool IsLaunchBody;
        public bool IsSelectRange;
        public SelectRange SelectRangeType;
        public float SelectRangeSize;
        public int CostHP;
        public int CostMP;

        public SkillTemplate() { }
        public SkillTemplate(int id) { TemplateID = id; }

        public int ID { get { return TemplateID; } set { TemplateID = value; } }
        public int GetID() { return TemplateID; }

        public UnitActionData GetActionByName(string name) { return ActionQueue.Find(a => a.ActionName == name); }

        /// <summary>Play time of the whole action queue.</summary>
        public int ActionQueueTimeMS { get { int t = 0; foreach (var a in ActionQueue) t += a.TotalTimeMS; return t; } }
        public int[] ActionQueueTimeArray { get { return ActionQueue.ConvertAll(a => a.TotalTimeMS).ToArray(); } }

        /// <summary>The action queue's play time at a speed rate (1 is normal speed).</summary>
        public int ToUnitSkillTotalTime(float speedRate) { return (int)(ActionQueueTimeMS / (speedRate > 0 ? speedRate : 1)); }

        public void WriteExternal(IOutputStream output)
        {
            output.PutS32(TemplateID); output.PutUTF(Name); output.PutS32(CoolDownMS); output.PutS32(ActionTimeMS); output.PutF32(AttackRange);
            output.PutList(ActionQueue, a => { output.PutUTF(a.ActionName); output.PutS32(a.TotalTimeMS); });
        }

        public void ReadExternal(IInputStream input)
        {
            TemplateID = input.GetS32(); Name = input.GetUTF(); CoolDownMS = input.GetS32(); ActionTimeMS = input.GetS32(); AttackRange = input.GetF32();
            ActionQueue = new List<UnitActionData>();
            for (int n = input.GetS32(); n > 0; n--) ActionQueue.Add(new UnitActionData { ActionName = input.GetUTF(), TotalTimeMS = input.GetS32() });
        }

        public object Clone()
        {
            var s = (SkillTemplate)MemberwiseClone();
            s.Attack = (AttackProp)Attack.Clone();
            s.Properties = (ISkillProperties)Properties.Clone();
            s.ActionQueue = new List<UnitActionData>(ActionQueue);
            return s;
        }
    }

    /// <summary>One action a skill plays: its animation name and how long it lasts.</summary>
    public class UnitActionData
    {
        public string ActionName;
        public int TotalTimeMS;
    }

    public class SpellTemplate : ICloneable
    {
        public int TemplateID;
        public SkillTemplate.CastTarget ExpectTarget = SkillTemplate.CastTarget.Enemy;
        /// <summary>Flight speed; 0 hits on the next tick.</summary>
        public float MoveSpeedSEC = 0;
        /// <summary>Blast radius of a spell launched at a point.</summary>
        public float BodySize = 2;
        public AttackProp Attack = new AttackProp();
        public ISpellProperties Properties = TemplateManager.Factory.CreateSpellProperties();

        public object Clone()
        {
            var s = (SpellTemplate)MemberwiseClone();
            s.Attack = (AttackProp)Attack.Clone();
            s.Properties = (ISpellProperties)Properties.Clone();
            return s;
        }
    }

    public class BuffTemplate : ICloneable
    {
        public int TemplateID;
        public string Name;
        public int LifeTimeMS = 1000;
        public bool IsOverlay = false;
        public int MaxOverlay = 1;
        /// <summary>Interval of OnBuffUpdate calls; 0 means none.</summary>
        public int HitIntervalMS = 0;
        /// <summary>What the buff does at each interval: a blow to its owner, a spell from its owner.</summary>
        public KeyFrame HitKeyFrame;

        public class KeyFrame
        {
            public AttackProp Attack;
            public LaunchSpell Spell;
        }
        public IBuffProperties Properties = TemplateManager.Factory.CreateBuffProperties();

        public object Clone()
        {
            var b = (BuffTemplate)MemberwiseClone();
            b.Properties = (IBuffProperties)Properties.Clone();
            return b;
        }
    }

    public class ItemTemplate : ICloneable
    {
        public int TemplateID;
        public IItemProperties Properties = TemplateManager.Factory.CreateItemProperties();

        public object Clone()
        {
            var i = (ItemTemplate)MemberwiseClone();
            i.Properties = (IItemProperties)Properties.Clone();
            return i;
        }
    }

    public class UnitTriggerTemplate
    {
        public int TemplateID;
    }

    public class UnitInfo : ICloneable
    {
        public enum UnitType { NPC, PLAYER, Summon }

        public int TemplateID;
        public string Name;
        // The unit's model: the asset bundle path the client shows it from.
        public string FileName;
        public UnitType UType = UnitType.NPC;
        public int HealthPoint = 100;
        public int ManaPoint = 0;
        public float MoveSpeedSEC = 2;
        public float BodySize = 0.5f;
        public float GuardRange = 10;
        public int RebirthTimeMS = 0;
        public LaunchSkill BaseSkillID;
        public List<LaunchSkill> Skills = new List<LaunchSkill>();
        public IUnitProperties Properties = TemplateManager.Factory.CreateUnitProperties();

        // What the editor sets besides: looks and effects, body, guard, recovery, drops, the bag,
        // timings, triggers; the battle reads what it needs of them.
        public bool IsElite;
        public LaunchEffect SpawnEffect;
        public LaunchEffect DeadEffect;
        public LaunchEffect RemovedEffect;
        public LaunchEffect CrushEffect;
        public LaunchEffect DamageEffect;
        public float BodyScale = 1;
        public float BodyHeight = 2;
        public float BodyHitSize = 0.5f;
        public float GuardRangeLimit;
        public float GuardRangeGroup;
        public int Weight;
        public bool IsMoveable = true;
        public bool IsTurnable = true;
        public int DamageTimeMS;
        public List<LaunchTrigger> Triggers = new List<LaunchTrigger>();
        public float LaunchSpellHeight;
        public float LaunchSpellRadius;
        public LaunchSpell DeadLaunchSpell;
        public int HealthRecoveryPoint;
        public int ManaRecoveryPoint;
        public int RecoveryIntervalMS = 1000;
        public int StaminaPoint;
        public int GenExp;
        public List<DropItemList> DropItemsSet = new List<DropItemList>();
        public int DropMoney;
        public int InventorySize;
        public List<InventoryItem> InventoryList = new List<InventoryItem>();
        public int LifeTimeMS;
        public int SpawnTimeMS;
        public int DeadTimeMS;
        public string UserTag;
        public bool IsDynamic;
        public string[] Attributes = new string[0];

        public int ID { get { return TemplateID; } set { TemplateID = value; } }
        public int UTypeAsInt { get { return (int)UType; } }

        public int GetID() { return TemplateID; }

        /// <summary>The skill of this id among the base skill and the others, or null.</summary>
        public LaunchSkill GetSkillByID(int id)
        {
            if (BaseSkillID != null && BaseSkillID.SkillID == id) return BaseSkillID;
            return Skills.Find(s => s.SkillID == id);
        }

        /// <summary>The numbers that travel: id, name, type, HP, MP, speed and body.</summary>
        public void WriteExternal(IOutputStream output)
        {
            output.PutS32(TemplateID);
            output.PutUTF(Name);
            output.PutS32((int)UType);
            output.PutS32(HealthPoint);
            output.PutS32(ManaPoint);
            output.PutF32(MoveSpeedSEC);
            output.PutF32(BodySize);
        }

        public void ReadExternal(IInputStream input)
        {
            TemplateID = input.GetS32();
            Name = input.GetUTF();
            UType = (UnitType)input.GetS32();
            HealthPoint = input.GetS32();
            ManaPoint = input.GetS32();
            MoveSpeedSEC = input.GetF32();
            BodySize = input.GetF32();
        }

        public object Clone()
        {
            var u = (UnitInfo)MemberwiseClone();
            u.Skills = new List<LaunchSkill>(Skills);
            u.Properties = (IUnitProperties)Properties.Clone();
            return u;
        }
    }

    /// <summary>The ground: a grid where a non-zero cell blocks.</summary>
    public class ZoneInfo
    {
        public int GridCellW = 1;
        public int GridCellH = 1;
        public int XCount;
        public int YCount;
        public int[,] TerrainMatrix;

        public ZoneInfo(int xCount, int yCount)
        {
            XCount = xCount;
            YCount = yCount;
            TerrainMatrix = new int[xCount, yCount];
        }

        public bool IsBlocked(float x, float y)
        {
            int cx = (int)Math.Floor(x / GridCellW);
            int cy = (int)Math.Floor(y / GridCellH);
            if (cx < 0 || cy < 0 || cx >= XCount || cy >= YCount) return true;
            return TerrainMatrix[cx, cy] != 0;
        }
    }

    public class SceneData
    {
        public int ID;
        public string Name;
        public ZoneInfo Terrain = new ZoneInfo(32, 32);
        public ISceneProperties Properties = TemplateManager.Factory.CreateSceneProperties();
    }

    /// <summary>Every template by id, and the plug-in's factory.</summary>
    public class TemplateManager
    {
        public static InstanceZoneFactory Factory { get; private set; }
        public static MessageCodec MessageCodec { get; private set; }

        /// <summary>Installs the plug-in: its factory, its formula's logger and its messages.</summary>
        public static void SetFactory(InstanceZoneFactory factory)
        {
            Factory = factory;
            factory.Formula.BindLogger(CommonLang.Log.LoggerFactory.GetLogger("Formula"));
            MessageCodec = new MessageCodec();
            MessageCodec.Register(typeof(TemplateManager).Assembly);
            MessageCodec.Register(factory.GetType().Assembly);
        }

        public string ResourceVersion = "";
        public readonly CommonConfig CFG = new CommonConfig();
        public readonly ICommonConfig ExtConfig = Factory.CreateCommonCFG();

        private readonly Dictionary<int, UnitInfo> mUnits = new Dictionary<int, UnitInfo>();
        private readonly Dictionary<int, SkillTemplate> mSkills = new Dictionary<int, SkillTemplate>();
        private readonly Dictionary<int, SpellTemplate> mSpells = new Dictionary<int, SpellTemplate>();
        private readonly Dictionary<int, BuffTemplate> mBuffs = new Dictionary<int, BuffTemplate>();
        private readonly Dictionary<int, ItemTemplate> mItems = new Dictionary<int, ItemTemplate>();

        public void AddUnit(UnitInfo u) { mUnits[u.TemplateID] = u; }
        public void AddSkill(SkillTemplate s) { mSkills[s.TemplateID] = s; }
        public void AddSpell(SpellTemplate s) { mSpells[s.TemplateID] = s; }
        public void AddBuff(BuffTemplate b) { mBuffs[b.TemplateID] = b; }

        // Each getter hands out a copy, so a unit may change its own.
        public UnitInfo getUnit(int id) { return Find(mUnits, id); }
        public SkillTemplate getSkill(int id) { return Find(mSkills, id); }
        public SpellTemplate getSpell(int id) { return Find(mSpells, id); }
        public BuffTemplate getBuff(int id) { return Find(mBuffs, id); }
        public ItemTemplate getItem(int id) { return Find(mItems, id); }

        private static T Find<T>(Dictionary<int, T> map, int id) where T : class, ICloneable
        {
            T t;
            return map.TryGetValue(id, out t) ? (T)t.Clone() : null;
        }
    }

    /// <summary>The templates of one data folder; loading them runs the plug-in's setup.</summary>
    public class EditorTemplates
    {
        public readonly TemplateManager Templates;

        public EditorTemplates(TemplateManager templates)
        {
            Templates = templates;
            TemplateManager.Factory.Formula.InitPluginsData(this);
        }
    }
}
