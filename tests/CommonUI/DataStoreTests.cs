/*
 * Checks GameDataManager's user-data store, the payment and channel records it builds from the
 * loaded role and the GameSession server, and Dispose clearing it. User-data keys are dotted
 * paths, walked one node per segment.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Tests.CommonUI
{
    public class DataStoreTests
    {
        // The store keeps user data under dotted keys, the server time, and builds the
        // payment and channel records from the role and server the session loaded.
        [Fact]
        public void StoreHoldsUserDataTimeAndRoleRecords()
        {
            DataEnv.Reset();
            GameDataManager data = GameDataManager.Instance;
            List<string> changed = new List<string>();
            // The callback fires on every SetUserData, even when the key already exists, so two
            // writes give two entries.
            data.OnUserDataChanged = (key, value) => changed.Add(key);
            data.SetUserData("Guide.Step", 3);
            data.SetUserData("Guide.Step", 4);
            Assert.Equal(4, data.GetUserData("Guide.Step"));
            Assert.True(data.HasUserData("Guide.Step"));
            Assert.Equal(new[] { "Guide.Step", "Guide.Step" }, changed);

            DataEnv.Role();
            // With no server set on GameSession.Instance, GeneratePayParams returns null even
            // though a role is loaded.
            Assert.Null(data.GeneratePayParams("p1", "Gems", 6, 1, "x", "60 Gems"));
            GameSession.Instance.server = new ServerInfo { ID = 7, Name = "Red Cliff", showId = 3 };
            PayParams pay = data.GeneratePayParams("p1", "Gems", 6, 2, "x", "60 Gems");
            // serverId is the server's ID 7, not its showId. vip and serverId come back as
            // strings, and buyNum is the count passed in, 2.
            Assert.Equal(("r1", "Liu Bei", 30, "5", "7", 800, 2), (pay.roleId, pay.roleName, pay.roleLevel, pay.vip, pay.serverId, pay.coinNum, pay.buyNum));
            UserExtraData extra = data.GenerateUserExtraData();
            // The server name puts showId 3, padded to two digits, before the server's name.
            Assert.Equal((2, "03 Zone Red Cliff", "1000", "2000"), (extra.dataType, extra.serverName, extra.roleCreateTime, extra.roleLevelUpTime));

            // Dispose drops both the role and the user data, so the manager must be filled again
            // before further use.
            data.Dispose();
            Assert.Null(data.roleData);
            Assert.False(data.HasUserData("Guide.Step"));
        }

        // A missing middle key ends the walk: a write creates the node, reads find nothing.
        [Fact]
        public void MissingMiddleKeyIsNotSkipped()
        {
            DataEnv.Reset();
            GameDataManager data = GameDataManager.Instance;
            data.SetUserData("Announce", "top");
            // Announce is stored at the top and again under Marks without clashing, because each
            // segment is its own node.
            data.SetUserData("Marks.Announce", "marked");
            Assert.Equal("top", data.GetUserData("Announce"));
            Assert.Equal("marked", data.GetUserData("Marks.Announce"));
            Assert.False(data.HasUserData("Other.Announce"));
            Assert.Null(data.GetUserData("Other.Announce"));
            Assert.Null(data.GetUserData("Other.Deeper.Announce"));
            // A path that runs through a leaf value finds nothing instead of failing.
            Assert.False(data.HasUserData("Announce.Deeper.Key"));
        }
    }
}
