// Stand-in for the Unity host: starts the stand-in servers on loopback, registers the Android side
// of the app, builds the first scene's objects and runs frames. Typed input on stdin stands in for
// the touch screen.
using System;
using System.Collections.Generic;
using System.IO;
using MiniJSON;
using UnityEngine;

namespace Player
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Host.Start(args.Length > 0 ? args[0] : null);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Ends on quit, or when the game has asked to quit.
                if (!Host.Command(line.Trim(), Console.Out) || Application.isQuitting)
                {
                    break;
                }
            }
            Host.Stop();
            return 0;
        }
    }

    public static class Host
    {
        public const string UtilsClass = "com.galdenor.xsanguo.XSanguoUtils";

        // Real time each frame takes, so replies over loopback come in while frames run.
        public const int FrameMillis = 5;

        public static IceStub.GameServer GameServer;
        public static LoginServer.LoginServer LoginServer;

        // The config JSON handed to the game: data/config.json with {login} set to the login server's URL.
        public static string Config;

        // Starts the servers and the scene from a data folder (the one beside the program by
        // default); initState is the scene's com_main.initState.
        public static void Start(string initState, string dataPath = null)
        {
            Stop();
            PlayerLoop.Reset();
            Application.dataPath = dataPath ?? Path.Combine(AppContext.BaseDirectory, "data");
            GameServer = new IceStub.GameServer();
            // A new role starts with Guan Yu. Heroes have their names and skills as the hero table
            // lists them.
            GameServer.FirstHeroes.Add(101);
            GameServer.HeroSkills[101] = new int[] { 1001, 1002, 1003 };
            GameServer.HeroSkills[102] = new int[] { 1001, 1005 };
            GameServer.HeroSkills[103] = new int[] { 2001, 2002 };
            GameServer.HeroNames[101] = "Guan Yu";
            GameServer.HeroNames[102] = "Zhang Fei";
            GameServer.HeroNames[103] = "Zhuge Liang";
            GameServer.Start(0);
            string accounts = Application.dataPath + "/accounts.json";
            LoginServer = new LoginServer.LoginServer(File.Exists(accounts) ? accounts : null, GameServer.Port);
            LoginServer.Start(0);
            Config = File.ReadAllText(Application.dataPath + "/config.json").Replace("{login}", LoginServer.Url);

            // The sign-in service knows the configured account.
            Dictionary<string, object> config = (Dictionary<string, object>)Json.Deserialize(Config);
            object value;
            MFSDK.Account = config.TryGetValue("SdkAccount", out value) ? (string)value : null;
            MFSDK.Password = config.TryGetValue("SdkPassword", out value) ? (string)value : null;

            RegisterAndroid();
            // A new start of the app reads its config anew.
            typeof(AppConfig).GetField("_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            BuildScene(initState);
            PlayerLoop.RunFrame();
        }

        public static void Stop()
        {
            Config = null;
            GameSession.Instance.disconnect();
            if (LoginServer != null)
            {
                LoginServer.Stop();
                LoginServer = null;
            }
            if (GameServer != null)
            {
                GameServer.Stop();
                GameServer = null;
            }
        }

        // The first scene: NGUI's root with its camera and the loading screen, the systems, the
        // language manager, the effect camera, and last the main camera with com_main.
        private static void BuildScene(string initState)
        {
            GameObject uiRoot = new GameObject("UI Root");
            uiRoot.AddComponent<UIRoot>();
            GameObject uiCamera = new GameObject("Camera");
            uiCamera.transform.parent = uiRoot.transform;
            uiCamera.AddComponent<Camera>();
            uiCamera.AddComponent<UICamera>();
            GameObject loading = new GameObject("ui_loading");
            loading.transform.parent = uiRoot.transform;
            loading.SetActive(false);

            // The systems with the developer menu and its frame-rate readout (off until switched on).
            GameObject systems = new GameObject("Systems");
            systems.AddComponent<BattleMgr>();
            systems.AddComponent<FPSMono>().enabled = false;
            systems.AddComponent<DebugMenu>();
            systems.AddComponent<XSGDebugMenu>();
            GameObject fps = new GameObject("FPS");
            fps.AddComponent<GUIText>();
            fps.AddComponent<FPS>();
            fps.AddComponent<FpsCounter>();
            // The movie screen that plays the opening story.
            GameObject movie = new GameObject("MobileMovieTexture");
            new GameObject("MovieTextureCamera").AddComponent<Camera>().transform.parent = movie.transform;
            movie.AddComponent<MovieTextureCtrl>();
            // NGUI's language popup.
            GameObject language = new GameObject("language");
            language.transform.parent = uiRoot.transform;
            language.AddComponent<UIPopupList>();
            language.AddComponent<LanguageSelection>();
            // The scene's language manager comes with the built-in languages loaded, in the language
            // that the popup saved (a choice takes effect at the next start).
            LangManager lang = new GameObject("LangManager").AddComponent<LangManager>();
            lang.Language = Localization.language == "English" ? Lang.LanguageType.EN : Lang.LanguageType.CN;
            lang.Reload();
            GameObject effectCamera = new GameObject("UiEffectCamera");
            effectCamera.AddComponent<Camera>();

            GameObject main = new GameObject("Main Camera");
            main.tag = "MainCamera";
            main.AddComponent<Camera>();
            main.AddComponent<BlurBackground>();
            com_main boot = main.AddComponent<com_main>();
            boot.initState = initState;
            boot.ui_loading = loading;
        }

        public static void RegisterAndroid()
        {
            AndroidJavaClass.Register(UtilsClass, (method, args) =>
            {
                switch (method)
                {
                    case "GetConfigData":
                        return Config ?? File.ReadAllText(Application.dataPath + "/config.json");
                    case "copyAssetFile":
                        CopyAssetFile((string)args[0], (string)args[1], (string)args[2]);
                        return null;
                    case "getAssetData":
                        string file = Application.streamingAssetsPath + "/" + args[0];
                        return File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
                    case "getApkSign":
                        return "player";
                }
                throw new InvalidOperationException("java.lang.NoSuchMethodError: " + method);
            });
        }

        // Copies one file out of the app package, then reports back as the Java side does.
        private static void CopyAssetFile(string exportDir, string file, string objectName)
        {
            GameObject receiver = GameObject.Find(objectName);
            try
            {
                string target = exportDir + "/" + file;
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(Application.streamingAssetsPath + "/" + file, target, true);
                receiver.SendMessage("OnCopyBytes", new FileInfo(target).Length.ToString());
                receiver.SendMessage("FileExported", file);
            }
            catch (IOException e)
            {
                receiver.SendMessage("OnError", e.Message);
            }
        }

        // Runs one typed command; returns false on quit.
        public static bool Command(string line, TextWriter output)
        {
            string[] parts = line.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
            {
                return true;
            }
            switch (parts[0])
            {
                case "frames":
                    int count = 1;
                    if (parts.Length > 1 && !int.TryParse(parts[1], out count))
                    {
                        output.WriteLine("not a frame count: " + parts[1]);
                        break;
                    }
                    for (int i = 0; i < count; i++)
                    {
                        PlayerLoop.RunFrame();
                        System.Threading.Thread.Sleep(FrameMillis);
                    }
                    break;
                case "click":
                    // Else the immediate-mode GUI button with that text (which may hold spaces).
                    if (parts.Length < 2 || !(CommonUI.Node.DisplayStage.Click(parts[1]) || UICamera.Click(parts[1]) || GUI.Click(line.Substring(6).Trim())))
                    {
                        output.WriteLine("nothing to click: " + (parts.Length > 1 ? parts[1] : ""));
                    }
                    break;
                case "type":
                    if (parts.Length < 3 || !(CommonUI.Node.DisplayStage.Type(parts[1], parts[2]) || UICamera.Type(parts[1], parts[2]) || GUI.Type(parts[1], parts[2])))
                    {
                        output.WriteLine("nothing to type into: " + (parts.Length > 1 ? parts[1] : ""));
                    }
                    break;
                case "press":
                    if (parts.Length < 2 || !CommonUI.Node.DisplayStage.Press(parts[1]))
                    {
                        output.WriteLine("nothing to press: " + (parts.Length > 1 ? parts[1] : ""));
                    }
                    break;
                case "key":
                    // A device key by its KeyCode name (the back key is Escape).
                    KeyCode key;
                    if (parts.Length < 2 || !Enum.TryParse(parts[1], out key))
                    {
                        output.WriteLine("no such key: " + (parts.Length > 1 ? parts[1] : ""));
                        break;
                    }
                    Input.PressKey(key);
                    break;
                case "pause":
                case "resume":
                    // The app going to the background and back, which the device tells every script.
                    foreach (GameObject go in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
                    {
                        go.SendMessage("OnApplicationPause", parts[0] == "pause", SendMessageOptions.DontRequireReceiver);
                    }
                    break;
                case "drag":
                    if (parts.Length < 3 || !Drag(parts[1], parts[2]))
                    {
                        output.WriteLine("nothing to drag: " + (parts.Length > 1 ? parts[1] : ""));
                    }
                    break;
                case "account":
                    // The sign-in service's own account window: signs in the named account, or out
                    // without a name, and tells the game.
                    MFSDK.Account = parts.Length > 1 ? parts[1] : null;
                    MFSDK.Password = parts.Length > 2 ? parts[2] : null;
                    MFSDK.SwitchAccount();
                    break;
                case "tree":
                    foreach (GameObject go in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
                    {
                        if (go.transform.parent == null)
                        {
                            PrintTree(go.transform, 0, output);
                        }
                    }
                    output.Write(UICamera.Dump());
                    output.Write(CommonUI.Node.DisplayStage.Dump());
                    output.Write(GUI.Dump());
                    break;
                case "quit":
                    return false;
                default:
                    output.WriteLine("unknown command: " + parts[0]);
                    break;
            }
            return true;
        }

        // A finger pressed on the named visible CommonUI node, moved to the other's centre and lifted
        // there; the move and the lift go to the node that took the touch (MFUI's stage): the
        // list that holds the node, as on a device, else the node, unless a drop manager takes it
        // on the press.
        private static bool Drag(string from, string to)
        {
            CommonUI.Node.DisplayNode a = CommonUI.Node.DisplayStage.Find(from);
            CommonUI.Node.DisplayNode b = CommonUI.Node.DisplayStage.Find(to);
            if (a == null || b == null)
            {
                return false;
            }
            CommonUI.Node.DisplayNode list = a;
            while (list != null && !(list is CommonUI.UI.UIScrollBase))
            {
                list = list.Parent;
            }
            if (list != null)
            {
                CommonUI.Gemo.Point2D p = a.LocalToGlobal(new CommonUI.Gemo.Point2D(a.Bounds.width / 2, a.Bounds.height / 2));
                list.TouchBegin(new CommonUI.Events.MFTouch(p.x, p.y));
            }
            MFUI.UIStage.Instance.SetTouchBeginTarget(list ?? a);
            if (!CommonUI.Node.DisplayStage.Press(from))
            {
                MFUI.UIStage.Instance.SetTouchBeginTarget(null);
                return false;
            }
            CommonUI.Gemo.Point2D q = CommonUI.Node.DisplayStage.Pointer(b.LocalToGlobal(new CommonUI.Gemo.Point2D(b.Bounds.width / 2, b.Bounds.height / 2)));
            MFUI.UIStage.Instance.TouchMove(q.x, q.y);
            MFUI.UIStage.Instance.TouchEnd(q.x, q.y);
            if (list != null)
            {
                // The pressed node lost the touch to the list.
                a.TouchOut(new CommonUI.Events.MFTouch(q.x, q.y));
            }
            return true;
        }

        private static void PrintTree(Transform t, int depth, TextWriter output)
        {
            output.WriteLine(new string(' ', depth * 2) + t.name + (t.gameObject.activeSelf ? "" : " (hidden)"));
            foreach (Transform c in t)
            {
                PrintTree(c, depth + 1, output);
            }
        }
    }
}
