// Stand-in for the CommonAI battle engine: the zone that holds and ticks units, items and spells, and calls the plug-in's formula.
using System;
using System.Collections.Generic;
using CommonLang.Log;
using CommonAI.RTS.Manhattan;
using CommonAI.Zone.Helper;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Instance.Formula;
using CommonAI.Zone.Instance.Script;
using CommonAI.Zone.ZoneEditor;

namespace CommonAI.Zone
{
    public enum UnitActionStatus { Idle, Move, Attack, Dead }

    /// <summary>The plug-in's maker of properties, zone objects and scenes.</summary>
    public abstract class InstanceZoneFactory
    {
        public abstract IFormula Formula { get; }
        public abstract IItemProperties CreateItemProperties();
        public abstract IUnitProperties CreateUnitProperties();
        public abstract IAttackProperties CreateAttackProperties();
        public abstract IBuffProperties CreateBuffProperties();
        public abstract ISkillProperties CreateSkillProperties();
        public abstract ISpellProperties CreateSpellProperties();
        public abstract ISceneProperties CreateSceneProperties();
        public abstract IUnitTriggerProperties CreateTriggerProperties();
        public abstract ICommonConfig CreateCommonCFG();
        public abstract InstanceSpell CreateSpell(InstanceZone zone, SpellTemplate data, LaunchSpell launch, InstanceUnit launcher, InstanceZoneObject sender, int chainLevel);
        public abstract InstanceItem CreateItem(InstanceZone zone, ItemTemplate item, string name, byte force, InstanceUnit creater);
        public abstract InstanceUnit CreateUnit(InstanceZone zone, UnitInfo info, string name, byte force, int level);
        public abstract HateSystem CreateHateSystem(InstanceUnit owner);
        public abstract EditorScene CreateEditorScene(TemplateManager templates, InstanceZoneListener listener, SceneData data, ISceneScriptFactory script, int spaceDiv);
        public abstract IQuestAdapter CreateQuestAdapter(InstanceZone zone);
    }
}

namespace CommonAI.Zone.Instance.Formula
{
    /// <summary>Where one blow comes from, and what it did.</summary>
    public class AttackSource
    {
        public AttackProp Attack;
        public SkillTemplate FromSkill;
        public SpellTemplate FromSpell;
        public BuffTemplate FromBuff;
        public bool OutIsDamage = true;
        public bool OutHasFly;
        public object OutHitMove;
        public bool OutHasKnockDown;
        public bool OutIsCritical;

        public AttackSource(AttackProp attack) { Attack = attack; }
    }

    /// <summary>The plug-in's battle rules; the zone calls them.</summary>
    public abstract class IFormula
    {
        public abstract void InitPluginsData(EditorTemplates data_root);
        public abstract void BindLogger(Logger log);
        /// <summary>Damage of a blow; below zero it heals.</summary>
        public abstract int OnHit(InstanceUnit attacker, AttackSource source, InstanceUnit target);
        public abstract void OnUnitDead(InstanceUnit target, InstanceUnit killer);
        public abstract void OnBuffBegin(InstanceUnit unit, InstanceUnit.BuffState buff, InstanceUnit sender);
        public abstract void OnBuffUpdate(InstanceUnit unit, InstanceUnit.BuffState buff, int time);
        public abstract void OnBuffEnd(InstanceUnit unit, InstanceUnit.BuffState buff);
        public abstract bool TryLaunchSkill(InstanceUnit unit, InstanceUnit.SkillState skill);
        public abstract bool TryLaunchSpell(InstanceUnit launcher, ref SpellTemplate spell);
        public abstract bool TryAddBuff(InstanceUnit unit, InstanceUnit sender, ref BuffTemplate buff);
        public abstract bool TrySummonUnit(InstanceUnit owner, SummonUnit summon, ref UnitInfo summonUnit, ref string name);
        public abstract void OnTriggerStart(InstanceUnit unit, InstanceUnit.TriggerState trigger, InstanceUnit target);
        public abstract void OnUnitHandleNetMessage(InstanceUnit unit, ObjectAction action);
    }
}

namespace CommonAI.Zone.ZoneEditor
{
    /// <summary>A zone built from editor scene data.</summary>
    public class EditorScene : InstanceZone
    {
        public EditorScene(TemplateManager templates, InstanceZoneListener listener, SceneData data)
            : base(templates, listener, data)
        {
        }
    }
}

namespace CommonAI.Zone.Instance
{
    public class InstanceZone
    {
        public delegate void InitHandler(InstanceZone zone);
        public delegate void UnitDeadHandler(InstanceZone zone, InstanceUnit unit, InstanceUnit attacker);

        public event InitHandler OnInit;
        public event UnitDeadHandler OnUnitDead;

        public readonly TemplateManager Templates;
        public readonly SceneData Data;
        public readonly Random RandomN;
        public int UpdateIntervalMS = 30;
        public bool IsSyncZ;
        public long PassTimeMS { get; private set; }

        private readonly InstanceZoneListener mListener;
        private readonly List<InstanceZoneObject> mObjects = new List<InstanceZoneObject>();
        private readonly List<Event> mEvents = new List<Event>();
        private readonly List<Action> mActions = new List<Action>();
        private bool mInited;
        private int mNextID = 1;

        public InstanceZone(TemplateManager templates, InstanceZoneListener listener, SceneData data)
        {
            Templates = templates;
            mListener = listener;
            Data = data;
            RandomN = new Random(data.ID);
        }

        public IFormula Formula { get { return TemplateManager.Factory.Formula; } }

        internal int NextID() { return mNextID++; }

        public IEnumerable<InstanceUnit> Units
        {
            get { foreach (var o in mObjects.ToArray()) if (o is InstanceUnit) yield return (InstanceUnit)o; }
        }

        public IEnumerable<InstanceSpell> Spells
        {
            get { foreach (var o in mObjects.ToArray()) if (o is InstanceSpell) yield return (InstanceSpell)o; }
        }

        public InstanceUnit getUnit(int id)
        {
            return mObjects.Find(o => o.ID == id && o is InstanceUnit) as InstanceUnit;
        }

        public InstanceUnit AddUnit(UnitInfo info, string name, byte force, int level, float x, float y)
        {
            InstanceUnit unit = TemplateManager.Factory.CreateUnit(this, info, name, force, level);
            unit.setPos(x, y);
            mObjects.Add(unit);
            var e = new AddUnitEvent();
            e.TemplateID = info.TemplateID;
            e.Force = force;
            e.X = x;
            e.Y = y;
            queueObjectEvent(unit, e);
            return unit;
        }

        public InstanceItem AddItem(ItemTemplate item, string name, byte force, InstanceUnit creater, float x, float y)
        {
            InstanceItem it = TemplateManager.Factory.CreateItem(this, item, name, force, creater);
            it.setPos(x, y);
            mObjects.Add(it);
            it.added();
            return it;
        }

        /// <summary>Launches a spell at a point: at its target, or as a blast there without one.</summary>
        public InstanceSpell unitLaunchSpell(InstanceUnit launcher, LaunchSpell launch, float x, float y, int chainLevel, InstanceUnit target)
        {
            SpellTemplate spell = Templates.getSpell(launch.SpellID);
            if (spell == null || !Formula.TryLaunchSpell(launcher, ref spell)) return null;
            return addSpell(spell, launch, launcher, x, y, chainLevel, target);
        }

        private InstanceSpell addSpell(SpellTemplate spell, LaunchSpell launch, InstanceUnit launcher, float x, float y, int chainLevel, InstanceUnit target)
        {
            InstanceSpell sp = TemplateManager.Factory.CreateSpell(this, spell, launch, launcher, launcher, chainLevel);
            sp.Target = target;
            sp.setPos(x, y);
            mObjects.Add(sp);
            return sp;
        }

        public void RemoveObject(InstanceZoneObject obj)
        {
            if (mObjects.Remove(obj))
            {
                obj.removed();
                obj.leaveZone();
                queueObjectEvent(obj, new RemoveObjectEvent());
            }
        }

        public void pushAction(Action action) { mActions.Add(action); }

        public void queueEvent(Event e) { mEvents.Add(e); }

        public void queueObjectEvent(InstanceZoneObject obj, ObjectEvent e)
        {
            e.ObjectID = obj.ID;
            queueEvent(e);
        }

        /// <summary>
        /// One tick of UpdateIntervalMS: actions, objects, changed unit fields, then events to the
        /// listener.
        /// </summary>
        public void Update()
        {
            if (!mInited)
            {
                mInited = true;
                if (OnInit != null) OnInit(this);
            }
            PassTimeMS += UpdateIntervalMS;
            var actions = mActions.ToArray();
            mActions.Clear();
            foreach (Action a in actions)
            {
                if (a.sender != null && a is ObjectAction) Formula.OnUnitHandleNetMessage(a.sender, (ObjectAction)a);
            }
            foreach (InstanceZoneObject o in mObjects.ToArray())
            {
                if (mObjects.Contains(o) && !o.IsPaused) o.update(UpdateIntervalMS);
            }
            foreach (InstanceUnit u in Units) u.syncChangedFields();
            onUpdate();
            FlushEvents();
        }

        protected virtual void onUpdate() { }

        private void FlushEvents()
        {
            var events = mEvents.ToArray();
            mEvents.Clear();
            if (mListener == null) return;
            foreach (Event e in events) mListener.onEventHandler(e);
        }

        /// <summary>A blow from attacker to target: the formula decides, the zone applies.</summary>
        public void doHit(InstanceUnit attacker, InstanceUnit target, AttackSource source)
        {
            if (target.IsDead) return;
            int damage = Formula.OnHit(attacker, source, target);
            var e = new UnitHitEvent();
            e.AttackerID = attacker.ID;
            e.Damage = damage;
            e.Critical = source.OutIsCritical;
            queueObjectEvent(target, e);
            if (damage > 0) target.ReduceHP(damage, attacker);
            else if (damage < 0) target.AddHP(-damage, attacker);
            foreach (int id in source.Attack.BuffIDs)
            {
                BuffTemplate buff = Templates.getBuff(id);
                if (buff != null && !target.IsDead) target.AddBuff(buff, attacker);
            }
        }

        internal void unitDead(InstanceUnit unit, InstanceUnit attacker)
        {
            var e = new UnitDeadEvent();
            e.KillerID = attacker != null ? attacker.ID : 0;
            queueObjectEvent(unit, e);
            if (OnUnitDead != null) OnUnitDead(this, unit, attacker);
        }

        /// <summary>Whether blocked ground lies on the line between two points.</summary>
        public bool intersectLineMap(float x1, float y1, float x2, float y2)
        {
            ZoneInfo t = Data.Terrain;
            float dx = x2 - x1, dy = y2 - y1;
            float len = (float)Math.Sqrt(dx * dx + dy * dy);
            float step = Math.Min(t.GridCellW, t.GridCellH) / 2f;
            int n = Math.Max(1, (int)Math.Ceiling(len / step));
            for (int i = 0; i <= n; i++)
            {
                if (t.IsBlocked(x1 + dx * i / n, y1 + dy * i / n)) return true;
            }
            return false;
        }

        /// <summary>A straight path when the line is clear, else none.</summary>
        public AstarManhattan.MWayPoint findPath(float x1, float y1, float x2, float y2)
        {
            if (intersectLineMap(x1, y1, x2, y2)) return null;
            return new AstarManhattan.MWayPoint(x2, y2);
        }
    }

    /// <summary>The root of everything in a zone.</summary>
    public abstract class GameObject
    {
    }

    public abstract class InstanceZoneObject : GameObject
    {
        /// <summary>Objects made and not yet removed from their zone.</summary>
        public static int ActiveObjectCount { get; private set; }

        public readonly int ID;
        public InstanceZone Parent { get; private set; }
        public float X { get; private set; }
        public float Y { get; private set; }
        public float Z { get; set; }
        public float Direction { get; set; }
        public string UnitTag { get; set; }
        public bool Enable { get; set; }
        public bool IsPaused { get; private set; }
        public bool IsInZone { get; private set; }
        public virtual float BodySize { get { return 0.5f; } }
        public virtual float BodyBlockSize { get { return BodySize; } }
        public virtual float BodyHitSize { get { return BodySize; } }
        public virtual float BodyHeight { get { return 2f; } }
        public virtual bool Moveable { get { return true; } }
        public virtual bool ClientVisible { get { return true; } }
        /// <summary>The shortest step an object takes in a second, and in one tick.</summary>
        public float MinStepSec { get { return 0.1f; } }
        public float MinStep { get { return MinStepSec * Parent.UpdateIntervalMS / 1000f; } }
        /// <summary>Time since the object entered its zone.</summary>
        public long PassTimeMS { get { return Parent.PassTimeMS - mAddedTimeMS; } }
        /// <summary>The ground cell the object stands on (x + y * columns).</summary>
        public int CurrentSpaceCellNode
        {
            get { return (int)(X / Parent.Data.Terrain.GridCellW) + (int)(Y / Parent.Data.Terrain.GridCellH) * Parent.Data.Terrain.XCount; }
        }
        /// <summary>What the last blocked step ran into: the ground, or another object.</summary>
        public bool IntersectMap { get; private set; }
        public InstanceZoneObject IntersectObj { get; private set; }
        /// <summary>The position the clients were last told of.</summary>
        public CommonAI.RTS.Vector2 SyncPos { get; private set; }
        private long mAddedTimeMS;

        protected InstanceZoneObject(InstanceZone zone)
        {
            Parent = zone;
            ID = zone.NextID();
            Enable = true;
            IsInZone = true;
            mAddedTimeMS = zone.PassTimeMS;
            ActiveObjectCount++;
        }

        public void Pause(bool pause) { IsPaused = pause; }

        public void setPos(float x, float y, bool sync)
        {
            setPos(x, y);
            if (sync) GenSyncInfo();
        }

        /// <summary>Notes the position as told to the clients, and gives it.</summary>
        public CommonAI.ZoneClient.SyncUnitInfo GenSyncInfo()
        {
            SyncPos = new CommonAI.RTS.Vector2(X, Y);
            return new CommonAI.ZoneClient.SyncUnitInfo { ObjectID = ID, X = X, Y = Y, Z = Z, Direction = Direction };
        }

        /// <summary>Moves straight to a point at once (flying over what is in between).</summary>
        public void flyTo(float x, float y, int timeMS)
        {
            faceTo(x, y);
            setPos(x, y);
        }

        /// <summary>One tick's flight toward a point; true once there.</summary>
        public bool flyToTarget(float x, float y, float speedSEC, int intervalMS)
        {
            return moveImpactTo(x, y, speedSEC, intervalMS);
        }

        public void flyToTargetTunning(float x, float y, float speedSEC, float tunning, int intervalMS)
        {
            moveImpactTo(x, y, speedSEC * (1 + tunning), intervalMS);
        }

        public void jumpTo(float x, float y, int timeMS, bool faceTarget)
        {
            if (faceTarget) faceTo(x, y);
            setPos(x, y);
        }

        /// <summary>One tick's step toward a point at a speed.</summary>
        public MoveBlockResult moveBlockTo(float x, float y, float speedSEC)
        {
            return moveBlockTo(x, y, speedSEC, Parent.UpdateIntervalMS);
        }

        /// <summary>Moves by an offset, stopped by what blocks.</summary>
        public MoveBlockResult moveBlock(float dx, float dy)
        {
            float d = Dist(0, 0, dx, dy);
            return moveBlockTo(X + dx, Y + dy, d * 1000f / Math.Max(1, Parent.UpdateIntervalMS), Parent.UpdateIntervalMS);
        }

        public bool moveImpact(float dx, float dy, int intervalMS)
        {
            float d = Dist(0, 0, dx, dy);
            return moveImpactTo(X + dx, Y + dy, d * 1000f / Math.Max(1, intervalMS), intervalMS);
        }

        /// <summary>Moves a distance along an angle (radians) through other bodies.</summary>
        public bool moveImpactDistance(float angle, float distance)
        {
            return moveImpact((float)Math.Cos(angle) * distance, (float)Math.Sin(angle) * distance, Parent.UpdateIntervalMS);
        }

        /// <summary>Steps toward a point, going round the bodies in the way (sideways).</summary>
        public MoveBlockResult moveBypassTo(float x, float y, float speedSEC, int intervalMS)
        {
            MoveBlockResult r = moveBlockTo(x, y, speedSEC, intervalMS);
            if (r.result == (byte)MoveBlockCarrier.Intersect && r.obj != null)
            {
                float a = (float)Math.Atan2(y - Y, x - X) + (float)Math.PI / 2;
                float step = speedSEC * intervalMS / 1000f;
                moveImpactTo(X + (float)Math.Cos(a) * step, Y + (float)Math.Sin(a) * step, speedSEC, intervalMS);
            }
            return r;
        }

        public MoveBlockResult moveBypass(float dx, float dy, int intervalMS)
        {
            float d = Dist(0, 0, dx, dy);
            return moveBypassTo(X + dx, Y + dy, d * 1000f / Math.Max(1, intervalMS), intervalMS);
        }

        public TemplateManager Templates { get { return Parent.Templates; } }
        public Random RandomN { get { return Parent.RandomN; } }

        public void setPos(float x, float y) { X = x; Y = y; }

        public void faceTo(float x, float y) { Direction = (float)Math.Atan2(y - Y, x - X); }

        internal virtual void added() { }
        internal virtual void removed() { }
        internal void leaveZone() { if (IsInZone) { IsInZone = false; ActiveObjectCount--; } }
        internal abstract void update(int intervalMS);

        /// <summary>Steps toward a point, stopped by blocked ground and by other bodies.</summary>
        public MoveBlockResult moveBlockTo(float x, float y, float speedSEC, int intervalMS)
        {
            var r = new MoveBlockResult();
            float nx, ny;
            bool end = Step(x, y, speedSEC, intervalMS, out nx, out ny);
            IntersectMap = false;
            IntersectObj = null;
            if (Parent.Data.Terrain.IsBlocked(nx, ny))
            {
                IntersectMap = true;
                r.result = (byte)MoveBlockCarrier.ObjectStucked;
                return r;
            }
            foreach (InstanceUnit u in Parent.Units)
            {
                if (u == this || u.IsDead) continue;
                float d = Dist(nx, ny, u.X, u.Y);
                if (d < BodySize + u.BodySize && d < Dist(X, Y, u.X, u.Y))
                {
                    r.result = (byte)MoveBlockCarrier.Intersect;
                    r.obj = u;
                    IntersectObj = u;
                    return r;
                }
            }
            setPos(nx, ny);
            if (end) r.result = (byte)MoveBlockCarrier.ClosedToEnd;
            return r;
        }

        /// <summary>Steps toward a point through other bodies; true once there.</summary>
        public bool moveImpactTo(float x, float y, float speedSEC, int intervalMS)
        {
            float nx, ny;
            bool end = Step(x, y, speedSEC, intervalMS, out nx, out ny);
            if (Parent.Data.Terrain.IsBlocked(nx, ny)) return false;
            setPos(nx, ny);
            return end;
        }

        private bool Step(float x, float y, float speedSEC, int intervalMS, out float nx, out float ny)
        {
            float d = Dist(X, Y, x, y);
            float step = speedSEC * intervalMS / 1000f;
            if (d <= step) { nx = x; ny = y; return true; }
            nx = X + (x - X) * step / d;
            ny = Y + (y - Y) * step / d;
            return false;
        }

        public static float Dist(float x1, float y1, float x2, float y2)
        {
            return (float)Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }
    }

    public class InstanceItem : InstanceZoneObject
    {
        public readonly ItemTemplate Info;
        public readonly string Name;
        public readonly byte Force;

        public InstanceItem(InstanceZone zone, ItemTemplate item, string name, byte force, InstanceUnit creater)
            : base(zone)
        {
            Info = item;
            Name = name;
            Force = force;
        }

        protected virtual void onAdded() { }
        protected virtual void onRemoved() { }
        protected virtual void onUpdate() { }

        internal override void added() { onAdded(); }
        internal override void removed() { onRemoved(); }
        internal override void update(int intervalMS) { onUpdate(); }
    }

    /// <summary>A missile: it flies to its target and strikes it.</summary>
    public class InstanceSpell : InstanceZoneObject
    {
        public readonly SpellTemplate Info;
        public readonly LaunchSpell Launch;
        public readonly InstanceUnit Launcher;
        public readonly InstanceZoneObject Sender;
        public readonly int ChainLevel;
        public InstanceUnit Target;

        public InstanceSpell(InstanceZone zone, SpellTemplate data, LaunchSpell launch, InstanceUnit launcher, InstanceZoneObject sender, int chainLevel)
            : base(zone)
        {
            Info = data;
            Launch = launch;
            Launcher = launcher;
            Sender = sender;
            ChainLevel = chainLevel;
        }

        internal override void update(int intervalMS)
        {
            if (Target == null)
            {
                // A blast strikes every living enemy of the launcher in its radius.
                foreach (InstanceUnit u in Parent.Units)
                {
                    if (u.Force != Launcher.Force && !u.IsDead && Dist(X, Y, u.X, u.Y) <= Info.BodySize + u.BodySize) Strike(u);
                }
                Parent.RemoveObject(this);
                return;
            }
            if (Target.IsDead)
            {
                Parent.RemoveObject(this);
                return;
            }
            if (Info.MoveSpeedSEC <= 0 || moveImpactTo(Target.X, Target.Y, Info.MoveSpeedSEC, intervalMS))
            {
                Strike(Target);
                Parent.RemoveObject(this);
            }
        }

        private void Strike(InstanceUnit u)
        {
            var src = new AttackSource((AttackProp)Info.Attack.Clone());
            src.FromSpell = Info;
            Parent.doHit(Launcher, u, src);
        }
    }
}
