// Stand-in for the CommonAI battle engine: math, timers, movement results, straight-line path finding and hate lists.
using System;
using System.Collections.Generic;
using CommonAI.Zone.Instance;

namespace CommonAI.RTS
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }
}

namespace CommonAI.RTS.Manhattan
{
    public class AstarManhattan
    {
        /// <summary>One point of a path, linked to the next.</summary>
        public class MWayPoint
        {
            public float X, Y;
            public MWayPoint Next;
            public MWayPoint(float x, float y) { X = x; Y = y; }
        }
    }
}

namespace CommonAI.Zone.Helper
{
    /// <summary>What stopped or ended one step of a move, as bit flags.</summary>
    [Flags]
    public enum MoveBlockCarrier : byte
    {
        None = 0,
        ObjectStucked = 1,
        ClosedToEnd = 2,
        Colision = 4,
        ClosedEnd = 8,
        Blocked = 16,
        Intersect = 32,
        NoWay = 64,
        Hold = 128,
    }

    public class MoveBlockResult
    {
        public byte result;
        /// <summary>The object run into, with Intersect.</summary>
        public InstanceZoneObject obj;
    }

    /// <summary>Counts time up to an expiry; Update answers whether it has expired.</summary>
    public class TimeExpire<T>
    {
        public readonly int ExpireTimeMS;
        public int PassTimeMS { get; private set; }

        public TimeExpire(int expireTimeMS) { ExpireTimeMS = expireTimeMS; }

        public bool IsEnd { get { return PassTimeMS >= ExpireTimeMS; } }

        public bool Update(int intervalMS)
        {
            PassTimeMS += intervalMS;
            return IsEnd;
        }

        public void Reset() { PassTimeMS = 0; }
    }

    /// <summary>The units a unit hates, most hated first.</summary>
    public class HateSystem
    {
        public class HateInfo
        {
            public InstanceUnit Unit;
            public long HateValue;
        }

        public readonly InstanceUnit Owner;
        protected readonly List<HateInfo> mHateList = new List<HateInfo>();

        public HateSystem(InstanceUnit owner) { Owner = owner; }

        public void AddHate(InstanceUnit unit, long value)
        {
            HateInfo info = mHateList.Find(h => h.Unit == unit);
            if (info == null)
            {
                info = new HateInfo();
                info.Unit = unit;
                mHateList.Add(info);
            }
            info.HateValue += value;
            Sort();
        }

        public void Clear() { mHateList.Clear(); }

        /// <summary>Most hated first; the plug-in may order otherwise.</summary>
        public virtual int Compare(HateInfo a, HateInfo b) { return b.HateValue.CompareTo(a.HateValue); }

        public void Sort() { mHateList.Sort(Compare); }

        public virtual InstanceUnit GetHated()
        {
            mHateList.RemoveAll(h => h.Unit.IsDead || h.Unit.Parent == null);
            return mHateList.Count > 0 ? mHateList[0].Unit : null;
        }
    }
}

namespace CommonAI.Zone.Instance.Script
{
    /// <summary>Makes the scripts of a scene.</summary>
    public interface ISceneScriptFactory { }
}

namespace CommonAI.Zone
{
    /// <summary>A zone's quest tracker, which the plug-in's factory makes.</summary>
    public interface IQuestAdapter
    {
    }

    /// <summary>A quest adapter of a zone; this engine keeps no quest state.</summary>
    public class SimpleQuestAdapter : IQuestAdapter
    {
        public SimpleQuestAdapter(InstanceZone zone) { }
    }
}

// Namespaces the plug-in imports that hold nothing it calls.
namespace CommonAI.Plugin { internal static class NamespaceHolder { } }
namespace CommonAI.Protocol { internal static class NamespaceHolder { } }
namespace CommonAI.Zone.Checker { internal static class NamespaceHolder { } }
namespace CommonAI.Zone.Templates { internal static class NamespaceHolder { } }
namespace CommonAI.Zone.Template { internal static class NamespaceHolder { } }
namespace CommonAI.Zone.Attributes { internal static class NamespaceHolder { } }
namespace CommonAI.Zone.Command.Internal { internal static class NamespaceHolder { } }
namespace CommonAI.Zone.Instance.Component { internal static class NamespaceHolder { } }
// Namespaces the Lua wrappers import that hold nothing they call.
namespace CommonAI.Zone.World.MoveMode { internal static class NamespaceHolder { } }
namespace CommonAI.Zone.World.Technology { internal static class NamespaceHolder { } }
namespace CommonLang.Config { internal static class NamespaceHolder { } }
namespace CommonLang.Collections { internal static class NamespaceHolder { } }
namespace CommonLang.DBF { internal static class NamespaceHolder { } }
namespace CommonLang.Formula { internal static class NamespaceHolder { } }
namespace CommonLang.MQ { internal static class NamespaceHolder { } }
namespace CommonLang.Command { internal static class NamespaceHolder { } }
namespace CommonLang.Util { internal static class NamespaceHolder { } }
namespace SingleServer { internal static class NamespaceHolder { } }
