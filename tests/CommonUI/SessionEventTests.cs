/*
 * Exercises the session against a local test GameServer. Servants added on GameSession receive
 * pushed calls, a pushed exception is read back as a native Ice error, and connect,
 * refresh-failure and disconnect events update GameSession and reach the log. Servant callbacks
 * hand results to AsyncDispatcher, so the tests advance PlayerLoop, directly or through SessionEnv
 * helpers, until the results arrive.
 */
using System;
using com.GardeVan.Protocol;
using IceStub;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    public class SessionEventTests
    {
        // A client servant: reads the pushed items and hands them to the main thread.
        class Observer : ServantCallback
        {
            /// <summary>
            /// Set by each test before its push. An itemsChanged push with this left null would
            /// fail inside the dispatched action.
            /// </summary>
            public Callback_Item_useChestItem onItems;
            public Ice.Exception endError;

            /// <summary>
            /// Opens the encapsulation before checking the operation. Returns 0 for the two
            /// operations it handles and 1 for any other name.
            /// </summary>
            public int dispatcher(string operation, Ice.BasicStream stream)
            {
                stream.startReadEncaps();
                if (operation == "itemsChanged")
                {
                    ItemView[] items = stream.readSeq<ItemView>();
                    // The sequence is read at once; only the onItems call is deferred through
                    // AsyncDispatcher.
                    AsyncDispatcher.Dispatcher(() => onItems(items));
                    return 0;
                }
                if (operation == "endException")
                {
                    try
                    {
                        // endReadException throws the error carried in the stream. Catching it
                        // records the error for the test to poll.
                        stream.endReadException();
                    }
                    catch (Ice.Exception e)
                    {
                        endError = e;
                    }
                    return 0;
                }
                return 1;
            }
        }

        /// <summary>
        /// Writes one ItemView in field order: a sequence size of 1, id i9, an enum the test reads
        /// back as EquipItemType, template 3003, count 4, and an empty string.
        /// </summary>
        static void WriteItem(Encoder e)
        {
            e.WriteSize(1);
            e.WriteString("i9");
            e.WriteEnum(2, 2);
            e.WriteString("3003");
            e.WriteInt(4);
            e.WriteString("");
        }

        [Fact]
        public void ServerPushesReachTheServants()
        {
            GameServer gs = SessionEnv.Connect("push1");
            Observer main = new Observer(), facet = new Observer();
            // The facet is added on the main servant's proxy. A push with facet item reaches
            // facet, and a push with an empty facet reaches main.
            IntPtr prx = GameSession.Instance.session.addServant(main, "observer");
            GameSession.Instance.session.addServantFacet(facet, prx, "item");
            ItemView[] got = SessionEnv.Call<ItemView[]>(k =>
            {
                main.onItems = v => k(v);
                // RunUntil retries until the push succeeds, which gives the session time to
                // register the servant.
                Assert.True(PlayerLoop.RunUntil(() => gs.Push("push1", "observer", "", "itemsChanged", WriteItem)));
            });
            Assert.Equal(ItemType.EquipItemType, got[0].iType);
            Assert.Equal(4, got[0].num);
            got = SessionEnv.Call<ItemView[]>(k =>
            {
                facet.onItems = v => k(v);
                Assert.True(PlayerLoop.RunUntil(() => gs.Push("push1", "observer", "item", "itemsChanged", WriteItem)));
            });
            Assert.Equal("3003", got[0].templateId);
        }

        // Mended slip: endReadException dropped the native error (Ice/BasicStream.cs:67-70).
        [Fact]
        public void EndReadExceptionRaisesTheNativeError()
        {
            GameServer gs = SessionEnv.Connect("push2");
            Observer main = new Observer();
            GameSession.Instance.session.addServant(main, "observer");
            // The push has no writer, so it carries no payload. The servant's endReadException
            // must then raise Ice::MarshalException.
            Assert.True(PlayerLoop.RunUntil(() => gs.Push("push2", "observer", "", "endException", null)));
            Assert.True(PlayerLoop.RunUntil(() => main.endError != null));
            Assert.Equal("Ice::MarshalException", main.endError.ice_name());
        }

        // Connected, refresh failed and disconnected reach GameSession; Ice's log lines reach Logger.
        [Fact]
        public void SessionEventsReachGameSession()
        {
            // Logging is switched on so that CaptureUntil sees the session's log lines.
            Loader.Debuger.EnableLog = true;
            GameServer gs = null;
            // Capture runs until the connected line appears. The tcp line with the server's own
            // port is expected before it.
            string log = SessionEnv.CaptureUntil(() => gs = SessionEnv.Connect("ev1", 1), "GameSession: connected");
            Assert.Contains("Network: established tcp connection to 127.0.0.1:" + gs.Port, log);

            // Kicking with false makes the next refresh fail with SessionNotExistException, which
            // leaves the state Disconnected.
            log = SessionEnv.CaptureUntil(() => gs.Kick("ev1", false), "GameSession: refresh failed");
            Assert.Contains("Glacier2::SessionNotExistException", log);
            Assert.Equal(GameSession.State.Disconnected, GameSession.Instance.state);

            // Start reconnects to the same port. A kick with true then ends the session and clears
            // the role.
            SessionEnv.Start(gs.Port, "ev1");
            Assert.Equal(GameSession.State.Connected, GameSession.Instance.state);
            SessionEnv.CaptureUntil(() => gs.Kick("ev1", true), "GameSession: disconnected");
            Assert.Equal(GameSession.State.Disconnected, GameSession.Instance.state);
            Assert.Null(GameSession.Instance.role);
        }
    }
}
