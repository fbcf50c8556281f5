// Stand-in for the CommonAI battle engine: the small records units carry (effects, triggers,
// buffs to launch, drops, the bag), what a unit tells its clients, and the game server's data of
// a player unit.
using System.Collections.Generic;
using CommonLang.IO;

namespace CommonAI.Zone
{
    /// <summary>An effect to play; the callers only hand it on.</summary>
    public class LaunchEffect : ISNData
    {
    }

    /// <summary>A unit trigger a unit starts with.</summary>
    public class LaunchTrigger : ISNData
    {
        public int TriggerID;
    }

    /// <summary>A buff to put on, by template id.</summary>
    public class LaunchBuff : ISNData
    {
        public int BuffID;
    }

    /// <summary>One drop list; the callers only hand it on.</summary>
    public class DropItemList
    {
    }

    /// <summary>A bag slot's content.</summary>
    public class InventoryItem
    {
        public int ItemTemplateID;
        public int Count;
    }

    /// <summary>A player unit's skills changed: the ids it has now.</summary>
    public class PlayerSkillChangedEvent : ObjectEvent
    {
        public List<int> SkillIDs = new List<int>();
    }
}

namespace CommonAI.ZoneClient
{
    /// <summary>An object's place as the clients are told it.</summary>
    public class SyncUnitInfo
    {
        public int ObjectID;
        public float X, Y, Z, Direction;
    }

    /// <summary>What a client is told of a unit's state.</summary>
    public static class ClientStruct
    {
        public class ZoneEnvironmentVar
        {
            public string Key;
            public object Value;
            public bool SyncToClient;
        }

        public class UnitBuffStatus
        {
            public int BuffTemplateID;
            public int PassTimeMS;
            public int OverlayLevel;
        }

        public class UnitSkillStatus
        {
            public int SkillTemplateID;
            public int PassCoolDownMS;
        }

        public class UnitItemStatus
        {
            public int Index;
            public int ItemTemplateID;
            public int Count;
        }
    }
}

namespace CommonAI.ZoneServer
{
    /// <summary>What the game server gives the battle of a player unit; the callers only hand it on.</summary>
    public class CreateUnitInfoR2B
    {
    }
}
