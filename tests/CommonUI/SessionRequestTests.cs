using System;
using System.Linq;
using com.GardeVan.Protocol;
using IceStub;
using SLua;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    public class SessionRequestTests
    {
        // Hero requests: arguments written in order, sent on the "hero" facet, the reply read into
        // the protocol views and handed to the callback on the main thread.
        [Fact]
        public void HeroRequestsReachTheServerAndReadTheirReplies()
        {
            SessionEnv.Connect("hero1");
            HeroView h = SessionEnv.Call<HeroView>(k => HeroSession.SummonHero(5, v => k(v)));
            Assert.Equal(5, h.templateId);
            Assert.Equal(1, h.level);
            Assert.Equal(HeroState.Default, h.state);
            Assert.Equal(new[] { "hp", "attack", "defense" }, h.properties.Select(p => p.code));
            Assert.Equal(51, h.skills[0].first);
            HeroView a = SessionEnv.Call<HeroView>(k => HeroSession.SummonHero(6, v => k(v)));

            SessionEnv.Call<bool>(k => HeroSession.setHeroAttendant(h.id, 2, a.id, () => k(true)));
            AttendantView at = SessionEnv.Call<AttendantView>(k => HeroSession.resetAttendant(h.id, 2, v => k(v)));
            Assert.Equal(2, at.pos);

            ItemView[] used = SessionEnv.Call<ItemView[]>(k => HeroSession.heroColorUp(h.id, v => k(v)));
            Assert.Equal("1001", used[0].templateId);
            Assert.Equal(2, used[0].num);

            SessionEnv.Call<bool>(k => HeroSession.heroSkillLevelUp(h.id, 51, 3, () => k(true)));
            HeroSkillPointView sp = SessionEnv.Call<HeroSkillPointView>(k => HeroSession.getHeroSkillView(v => k(v)));
            Assert.Equal(7, sp.skillPoint);
            Assert.Equal(300, SessionEnv.Call<int>(k => HeroSession.getSkillPointInterval(v => k(v))));
        }

        // A server refusal reaches the task's exception callback, which CreateAsyncTask logs.
        [Fact]
        public void HeroRefusalReachesTheExceptionCallback()
        {
            SessionEnv.Connect("hero2");
            string expected = "heroStarUp failed: com::GardeVan::Protocol::GameException code 2: no hero nobody";
            string log = SessionEnv.CaptureUntil(() => HeroSession.heroStarUp("nobody", () => Assert.Fail("no reply expected")), expected);
            Assert.Contains(expected, log);
        }

        // Item requests on the "item" facet, the Lua entry included.
        [Fact]
        public void ItemRequestsReachTheServer()
        {
            SessionEnv.Connect("item1");
            SessionEnv.Call<bool>(k => ItemSession.sale("i1", 2, () => k(true), null));
            SessionEnv.Call<bool>(k => ItemSession.useItem("i1", 1, "", () => k(true)));
            ItemView[] got = SessionEnv.Call<ItemView[]>(k => ItemSession.useChestItem("i2", 1, v => k(v)));
            Assert.Equal("1001", got[0].templateId);
            Assert.Equal(5, got[0].num);
            // From Lua through the binding.
            using (LuaState l = new LuaState())
            {
                Lua_ItemSession.reg(l.L);
                l.doString("ItemSession.useItemForLua('i1', 1, '', function() used = true end)");
                l.doString("ItemSession.sale('nothing', 1, function() end, function(e) failed = true end)");
                Assert.True(PlayerLoop.RunUntil(() => true.Equals(l["used"]) && true.Equals(l["failed"])));
            }
        }

        // Mended slip: sale handed its exception callback nowhere (ItemSession.cs:37).
        [Fact]
        public void SaleFailureReachesItsExceptionCallback()
        {
            SessionEnv.Connect("item2");
            Ice.Exception e = SessionEnv.Call<Ice.Exception>(k => ItemSession.sale("i1", 99, () => Assert.Fail("sold"), ex => k(ex)));
            GameException ge = Assert.IsType<GameException>(e);
            Assert.Equal(8, ge.code);
            Assert.Equal("not enough of item i1", ge.reason);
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
            GameSession.Instance.disconnect();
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
        }
    }
}
