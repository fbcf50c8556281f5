using IceStub;
using SLua;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    public class SessionRequestTests
    {
        // Item requests from Lua through the binding (C# reaches them from the bag, ReachBagTests):
        // useItemForLua calls its Lua function back, a refused sale its exception callback.
        [Fact]
        public void ItemRequestsFromLua()
        {
            SessionEnv.Connect("item1");
            using (LuaState l = new LuaState())
            {
                Lua_ItemSession.reg(l.L);
                l.doString("ItemSession.useItemForLua('i1', 1, '', function() used = true end)");
                l.doString("ItemSession.sale('nothing', 1, function() end, function(e) failed = true end)");
                Assert.True(PlayerLoop.RunUntil(() => true.Equals(l["used"]) && true.Equals(l["failed"])));
            }
        }

        // While not connected a request fails at once; while connecting it waits, and it fails
        // when the connection is refused.
        [Fact]
        public void RefusedConnectionIsReportedAndFailsWaitingRequests()
        {
            PlayerLoop.Reset();
            AsyncDispatcher.CreateInstance();
            GameServer gs = new GameServer();
            gs.Start(0);
            gs.Stop();
            // The freed port, bound but not listening, stays refused: nobody else listens on it and
            // no connect takes it as its own port (the client would then reach itself and hang).
            System.Net.Sockets.Socket hold = new System.Net.Sockets.Socket(System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
            hold.Bind(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, gs.Port));
            GameSession.Instance.disconnect();
            GameSession.Instance.server = null;
            Assert.Equal("Ice::ConnectionNotEstablishedException",
                SessionEnv.Call<Ice.Exception>(k => ItemSession.sale("i1", 1, () => { }, ex => k(ex))).ice_name());

            Ice.Exception waited = null;
            GameSession s = GameSession.Instance;
            s.server = new ServerInfo { IP = "127.0.0.1", Port = gs.Port, Name = "down" };
            string log = SessionEnv.CaptureUntil(() =>
            {
                s.connect();
                ItemSession.sale("i1", 1, () => { }, ex => waited = ex);
            }, "GameSession: connect failed");
            Assert.Equal(GameSession.State.Disconnected, GameSession.Instance.state);
            Assert.Equal("Ice::ConnectionRefusedException", waited.ice_name());
            Assert.Contains("GameSession: connect failed: Ice::ConnectionRefusedException", log);
            Assert.Contains("session connect failed", log);
            hold.Dispose();
        }
    }
}
