using System;
using System.IO;
using IceStub;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    // The game-server stand-in on 127.0.0.1 and a GameSession connected to it as the login flow
    // leaves it (server address, uid, token), with frames for the main-thread dispatch.
    public static class SessionEnv
    {
        public static GameServer Connect(string account, long sessionTimeout = 60)
        {
            PlayerLoop.Reset();
            AsyncDispatcher.CreateInstance();
            GameServer gs = new GameServer();
            gs.SessionTimeout = sessionTimeout;
            gs.Start(0);
            Start(gs.Port, account);
            Assert.Equal(GameSession.State.Connected, GameSession.Instance.state);
            return gs;
        }

        public static void Start(int port, string account)
        {
            GameSession s = GameSession.Instance;
            s.disconnect();
            s.server = new ServerInfo { ID = 1, Name = "test", IP = "127.0.0.1", Port = port };
            s.uid = account;
            s.token = "token";
            s.connect();
            Assert.Equal(GameSession.State.Connecting, s.state);
            Assert.True(PlayerLoop.RunUntil(() => s.state != GameSession.State.Connecting));
        }

        // Starts a request whose callback hands back its result, and runs frames until it comes.
        public static T Call<T>(Action<Action<T>> start)
        {
            T result = default(T);
            bool done = false;
            start(v =>
            {
                Assert.True(AsyncDispatcher.InMainThread());
                result = v;
                done = true;
            });
            Assert.True(PlayerLoop.RunUntil(() => done));
            return result;
        }

        // Runs start with the console captured, then frames until the text shows up; returns all
        // that was written.
        public static string CaptureUntil(Action start, string expected)
        {
            TextWriter outWas = Console.Out, errWas = Console.Error;
            StringWriter sw = new StringWriter();
            TextWriter w = TextWriter.Synchronized(sw);
            Console.SetOut(w);
            Console.SetError(w);
            try
            {
                start();
                PlayerLoop.RunUntil(() =>
                {
                    lock (w)
                    {
                        return sw.ToString().Contains(expected);
                    }
                });
            }
            finally
            {
                Console.SetOut(outWas);
                Console.SetError(errWas);
            }
            return sw.ToString();
        }
    }
}
