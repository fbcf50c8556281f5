using System;
using System.IO;
using CommonUI.Node;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    // The player started on a temp copy of its data folder (config, app package, accounts edited
    // per test), driven by typed commands.
    public static class BootEnv
    {
        public static string Dir;

        public static void Start(string initState = null, Func<string, string> config = null, Func<string, string> accounts = null)
        {
            // The last test's screens end first, so their forms close as their screens leave.
            if (ScreenViewMgr.instance != null)
            {
                ScreenViewMgr.instance.OnDispose();
            }
            TestEnv.Reset();
            Dir = Path.Combine(Path.GetTempPath(), "client-tests", Guid.NewGuid().ToString("N"));
            string data = Path.Combine(AppContext.BaseDirectory, "data");
            foreach (string file in Directory.GetFiles(data, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(Dir, Path.GetRelativePath(data, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            if (config != null)
            {
                File.WriteAllText(Dir + "/config.json", config(File.ReadAllText(Dir + "/config.json")));
            }
            if (accounts != null)
            {
                File.WriteAllText(Dir + "/accounts.json", accounts(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "accounts.json"))));
            }
            PlayerPrefs.DeleteAll();
            foreach (DisplayNode root in DisplayStage.Roots())
            {
                root.Dispose();
            }
            LoginSession.Instance.OnSessionClear = null;
            LoginSession.Instance.Clear();
            GameSession.Instance.disconnect();
            GameSession.Instance.server = null;
            // Singletons of the app's process that hold objects of the last scene.
            typeof(MusicMgr).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            MFUISclAnnounce.Instance = null;
            // Loads the last app left in flight would hold this one's loads of their bundles.
            ObjectPoolMgr.Instance.Dispose();
            CommonUnity3D.TalraRia.LoadUtil.TalraRiaAssetBundleManager.GetInstance().Dispose();
            LoginHttpAgent.LoginUrl = null;
            Localization.tables.Clear();
            AssetsVersionChecker.lastCheckTime = 0;
            XSanguoLuaEngine.ScriptRoot = LuaEngine.ShippedRoot;
            // 003's data root of the test process (its plug-in data is set up once a process), which
            // the battle templates loaded after login or in the sandbox join.
            BattleMgr.DataRoot = Tests.GardeVanCommon.World.Root;
            Player.Host.Start(initState, Dir);
        }

        // Runs typed commands, one a line; their output.
        public static string Run(string commands)
        {
            StringWriter output = new StringWriter();
            foreach (string line in commands.Split('\n'))
            {
                Player.Host.Command(line.Trim(), output);
            }
            return output.ToString();
        }

        // Runs frames (with time for loopback replies) until done holds.
        public static void Until(Func<bool> done)
        {
            Assert.True(PlayerLoop.RunUntil(() =>
            {
                System.Threading.Thread.Sleep(2);
                return done();
            }, 10f));
        }

        // Boots to the login screen with its server list and its announcement window. They come
        // from two requests in either order, and a window that came after the login went on would
        // stand over the next screens and take their taps on its close button.
        public static void Login(Func<string, string> config = null, Func<string, string> accounts = null)
        {
            Start(null, config, accounts);
            Until(LoginShown);
        }

        // The login screen's server list and announcement window are both in.
        public static bool LoginShown()
        {
            return LoginSession.Instance.ServerList != null && DisplayStage.Find("ui_login_gonggao_tongyong") != null;
        }

        // Logs in on server 1 and enters the main city.
        public static void MainCity()
        {
            Login();
            Run("click btn_guanbi\nclick cav_qubeijing\nclick server_1\nclick btn_jinru");
            Until(() => ScreenViewMgr.Instance.currentState == "StateMainMenu");
        }

        public static string Text(string node)
        {
            DisplayNode n = DisplayStage.Find(node);
            for (Type t = n == null ? null : n.GetType(); t != null; t = t.BaseType)
            {
                System.Reflection.PropertyInfo p = t.GetProperty("Text", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
                if (p != null)
                {
                    return (string)p.GetValue(n);
                }
            }
            return null;
        }
    }
}
