// Stand-in for the CommonAI battle engine: zone events, actions, replay records and the client layer.
using System;
using System.Collections.Generic;
using System.IO;
using CommonLang.IO;
using CommonLang.IO.Attribute;
using CommonAI.Zone.Instance;

namespace CommonAI.Zone
{
    /// <summary>A message between zone and client.</summary>
    public abstract class Event : IExternalizable
    {
        public virtual void WriteExternal(IOutputStream output) { }
        public virtual void ReadExternal(IInputStream input) { }
    }

    /// <summary>An event of the whole zone.</summary>
    public abstract class ZoneEvent : Event { }

    /// <summary>An event of one zone object, named by its id.</summary>
    public abstract class ObjectEvent : Event
    {
        public int ObjectID;
        public override void WriteExternal(IOutputStream output) { output.PutS32(ObjectID); }
        public override void ReadExternal(IInputStream input) { ObjectID = input.GetS32(); }
    }

    /// <summary>Marks events that the battle validation keeps.</summary>
    public interface ValidateEvent { }

    [MessageType(0x1001)]
    public class AddUnitEvent : ObjectEvent
    {
        public int TemplateID;
        public byte Force;
        public float X, Y;
        public override void WriteExternal(IOutputStream output)
        {
            base.WriteExternal(output);
            output.PutS32(TemplateID);
            output.PutU8(Force);
            output.PutF32(X);
            output.PutF32(Y);
        }
        public override void ReadExternal(IInputStream input)
        {
            base.ReadExternal(input);
            TemplateID = input.GetS32();
            Force = input.GetU8();
            X = input.GetF32();
            Y = input.GetF32();
        }
    }

    [MessageType(0x1002)]
    public class UnitFieldChangedEvent : ObjectEvent
    {
        public int HP, MP, MaxHP, MaxMP;
        public override void WriteExternal(IOutputStream output)
        {
            base.WriteExternal(output);
            output.PutS32(HP); output.PutS32(MP); output.PutS32(MaxHP); output.PutS32(MaxMP);
        }
        public override void ReadExternal(IInputStream input)
        {
            base.ReadExternal(input);
            HP = input.GetS32(); MP = input.GetS32(); MaxHP = input.GetS32(); MaxMP = input.GetS32();
        }
    }

    [MessageType(0x1003)]
    public class UnitDeadEvent : ObjectEvent
    {
        public int KillerID;
        public override void WriteExternal(IOutputStream output) { base.WriteExternal(output); output.PutS32(KillerID); }
        public override void ReadExternal(IInputStream input) { base.ReadExternal(input); KillerID = input.GetS32(); }
    }

    [MessageType(0x1004)]
    public class RemoveObjectEvent : ObjectEvent { }

    [MessageType(0x1005)]
    public class UnitHitEvent : ObjectEvent
    {
        public int AttackerID;
        public int Damage;
        public bool Critical;
        public override void WriteExternal(IOutputStream output)
        {
            base.WriteExternal(output);
            output.PutS32(AttackerID); output.PutS32(Damage); output.PutBool(Critical);
        }
        public override void ReadExternal(IInputStream input)
        {
            base.ReadExternal(input);
            AttackerID = input.GetS32(); Damage = input.GetS32(); Critical = input.GetBool();
        }
    }

    /// <summary>A unit starts a skill; the client plays the skill's actions.</summary>
    [MessageType(0x1006)]
    public class UnitLaunchSkillEvent : ObjectEvent
    {
        public int SkillID;
        public override void WriteExternal(IOutputStream output) { base.WriteExternal(output); output.PutS32(SkillID); }
        public override void ReadExternal(IInputStream input) { base.ReadExternal(input); SkillID = input.GetS32(); }
    }

    /// <summary>A request sent to the zone.</summary>
    public abstract class Action : IExternalizable
    {
        public InstanceUnit sender;
        public virtual void WriteExternal(IOutputStream output) { }
        public virtual void ReadExternal(IInputStream input) { }
    }

    /// <summary>An action of the sender's unit.</summary>
    public abstract class ObjectAction : Action { }

    [MessageType(0x1101)]
    public class UnitLaunchSkillAction : ObjectAction
    {
        public int SkillID;
        public UnitLaunchSkillAction() { }
        public override void WriteExternal(IOutputStream output) { output.PutS32(SkillID); }
        public override void ReadExternal(IInputStream input) { SkillID = input.GetS32(); }
    }

    public abstract class ActorRequest : Event { }
    public abstract class ActorResponse : Event { }

    public interface InstanceZoneListener
    {
        void onEventHandler(Event e);
    }
}

namespace CommonAI.Zone.Replay
{
    /// <summary>Marks events a replay needs even when they are validation events.</summary>
    public interface ReplayEvent { }

    /// <summary>A recorded battle: a header, then events with their zone time.</summary>
    public class BattleRecordData
    {
        public string Name;
        public string Desc;
        public DateTime Time;
        public int SceneID;
        public string ResVersion;
        public string Version;

        public class EventLog
        {
            public long PassTimeMS;
            public Event EventData;
        }

        public static void EncodeHead(OutputStream output, BattleRecordData head)
        {
            output.PutUTF(head.Name);
            output.PutUTF(head.Desc);
            output.PutS64(head.Time.Ticks);
            output.PutS32(head.SceneID);
            output.PutUTF(head.ResVersion);
            output.PutUTF(head.Version);
            output.Flush();
        }

        public static BattleRecordData DecodeHead(InputStream input)
        {
            var head = new BattleRecordData();
            head.Name = input.GetUTF();
            head.Desc = input.GetUTF();
            head.Time = new DateTime(input.GetS64());
            head.SceneID = input.GetS32();
            head.ResVersion = input.GetUTF();
            head.Version = input.GetUTF();
            return head;
        }

        public static void EncodeLog(TemplateManager templates, OutputStream output, EventLog log)
        {
            output.PutS64(log.PassTimeMS);
            output.PutMessage(log.EventData);
            output.Flush();
        }

        public static EventLog DecodeLog(TemplateManager templates, InputStream input)
        {
            var log = new EventLog();
            log.PassTimeMS = input.GetS64();
            log.EventData = (Event)input.GetMessage();
            return log;
        }
    }
}

namespace CommonAI.ZoneClient
{
    public enum SyncMode { SYNC_ACTOR_ONLY, SYNC_ALL }

    /// <summary>A zone object as the client sees it.</summary>
    public class ZoneObject
    {
        public int ObjectID;
    }

    /// <summary>The client's copy of the zone: it takes in the zone's messages.</summary>
    public class ZoneLayer
    {
        public SyncMode ActorSyncMode = SyncMode.SYNC_ACTOR_ONLY;
        public ZoneObject Actor;
        public readonly List<CommonAI.Zone.Event> Messages = new List<CommonAI.Zone.Event>();

        public void ProcessMessage(CommonAI.Zone.Event e)
        {
            Messages.Add(e);
        }
    }
}

namespace CommonAIClient.Client
{
    using CommonAI.Zone;
    using CommonAI.ZoneClient;

    [MessageType(0x1201)]
    public class ClientEnterScene : ZoneEvent
    {
        public int SceneID;
        public string ResourceVersion;
        public ClientEnterScene() { }
        public ClientEnterScene(int sceneID, string resVersion) { SceneID = sceneID; ResourceVersion = resVersion; }
        public override void WriteExternal(CommonLang.IO.IOutputStream output) { output.PutS32(SceneID); output.PutUTF(ResourceVersion); }
        public override void ReadExternal(CommonLang.IO.IInputStream input) { SceneID = input.GetS32(); ResourceVersion = input.GetUTF(); }
    }

    /// <summary>A battle seen from the client: a layer fed by a zone, local or remote.</summary>
    public abstract class AbstractBattle
    {
        public readonly EditorTemplates DataRoot;
        public readonly ZoneLayer Layer = new ZoneLayer();

        protected AbstractBattle(EditorTemplates dataRoot) { DataRoot = dataRoot; }

        public abstract int CurrentPing { get; }
        public abstract long RecvPackages { get; }
        public abstract long SendPackages { get; }
        public abstract bool IsNet { get; }
        public abstract RoomService.Net.BsServer.KickedByServerNotifyB2C KickMessage { get; }
        public abstract void SendAction(CommonAI.Zone.Action action);
    }
}

namespace RoomService.Net.BsServer
{
    /// <summary>The server's notice that it dropped the player.</summary>
    public class KickedByServerNotifyB2C
    {
    }
}
