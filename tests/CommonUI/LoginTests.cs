using System;
using System.Collections;
using System.IO;
using System.Linq;
using CommonUI.Editor.UI;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    // Sign-in, login server, announcements, server list, select and connect, driven as
    // the player types them.
    [Collection("GardeVan")]
    public class LoginTests
    {
        [Fact]
        public void SignInLogsInAndFillsTheLoginScreen()
        {
            BootEnv.Login();
            // The configured account signed in; the address fetched from serverlist.txt was kept.
            Assert.Equal("player1", LoginSession.Instance.AccountMeta);
            Assert.Equal("dev", LoginSession.Instance.Tag);
            Assert.Equal(3, LoginSession.Instance.ServerCount);
            Assert.True(LoginSession.Instance.IsActive);
            Assert.Equal("player1", PlayerPrefs.GetString("LastLoginName"));
            Assert.Equal("player1", MFSDK.PushAccount);
            Assert.Equal("player1", BuglyAgent.UserId);
            // The last server played is preselected.
            Assert.Equal("Server Two", BootEnv.Text("lbl_server"));
            Assert.Equal("02区 ", BootEnv.Text("lbl_qu"));
        }

        [Fact]
        public void AWrongPasswordShowsTheServersMessage()
        {
            BootEnv.Start(null, c => c.Replace("\"SdkPassword\": \"123123\"", "\"SdkPassword\": \"bad\""));
            BootEnv.Until(() => BootEnv.Text("lbl_tishiwenzi") == "wrong password");
            Assert.Null(LoginSession.Instance.ServerList);

            // Announcements that can't be read before the login are shown as a failure too.
            BootEnv.Start(null, c =>
            {
                string addr = "file://" + BootEnv.Dir + "/addr.txt";
                File.WriteAllText(BootEnv.Dir + "/addr.txt", addr + "#dev");
                return c.Replace("{login}serverlist.txt", addr);
            });
            BootEnv.Until(() => BootEnv.Text("lbl_tishiwenzi") == LangManager.GetMsg(LangMsgType.ErrorMsg, "network_14"));
        }

        [Fact]
        public void AnnouncementsShowAndCloseToTheCartoon()
        {
            BootEnv.Login(null, a => a.Replace("Have fun!\" }", "Have fun!\" }, { \"title\": \"B\", \"content\": \"b\" }, { \"title\": \"C\", \"content\": \"c\" }"));
            BootEnv.Until(() => BootEnv.Run("tree").Contains("lbl_biaoti \"Welcome\""));
            Assert.Contains("ChatRichTextLabel  \"Welcome to the test server.", BootEnv.Run("frames 2\ntree"));
            // Picking another title moves the one highlight to it.
            var titles = global::CommonUI.Node.DisplayNode.GetReferenceList().OfType<ActivityTitleCell>().Where(c => !c.IsDispose).OrderBy(c => c.index).ToList();
            BootEnv.Run("click cav_ggbt#2\nframes 5\nclick cav_ggbt#3\nframes 5");
            Assert.Equal(new[] { false, false, true }, titles.Select(c => c.tbn_gganniu.IsSelect));
            Assert.Contains("ChatRichTextLabel  \"c", BootEnv.Run("tree"));
            BootEnv.Run("click btn_guanbi\nframes 1");
            Assert.Null(global::CommonUI.Node.DisplayStage.Find("btn_guanbi"));
            Assert.DoesNotContain(global::CommonUI.Node.DisplayNode.GetReferenceList(), n => !n.IsDispose && n is ScrollBar);
            Assert.True(GameObject.Find("UI Root/login_cartoon").activeSelf);

            // The login server's announcement text goes to the Lua AnnounceUI, whose closing calls
            // LoginUI's C# callback.
            bool closed = false;
            LoginUI.Inst.ShowAnnouncement("Maintenance at 5", () => closed = true);
            Assert.Equal("Maintenance at 5", XSanguoLuaEngine.Lua.doString("return require('script.State.StateLogin.AnnounceUI').text"));
            XSanguoLuaEngine.Lua.doString("require('script.State.StateLogin.AnnounceUI').Close()");
            Assert.True(closed);
        }

        [Fact]
        public void NoAnnouncementsStillOpenAnEmptyPopup()
        {
            // Slip mended: a null noticeList threw in the notices callback.
            BootEnv.Login(null, a => a.Substring(0, a.IndexOf("\"announcements\"")) + "\"announcements\": [] }");
            BootEnv.Until(() => global::CommonUI.Node.DisplayStage.Find("btn_guanbi") != null);
            Assert.DoesNotContain("ActivityTitleCell", BootEnv.Run("tree"));
        }

        [Fact]
        public void ThePickerSelectsAServerAndEnterConnectsToTheGameServer()
        {
            // More servers than the list shows at once.
            string more = string.Concat(Enumerable.Range(10, 12).Select(i => ", { \"id\": " + i + ", \"name\": \"S" + i + "\", \"state\": 1, \"isNew\": false, \"showId\": " + i + " }"));
            BootEnv.Login(null, a => a.Replace("\"showId\": 3 }", "\"showId\": 3 }" + more));
            string tree = BootEnv.Run("click btn_guanbi\nclick cav_qubeijing\ntree");
            Assert.Contains("UEButton last_2 \"Server Two\"", tree);
            Assert.Contains("UEButton server_3 \"Server Closed\"", tree);
            // The lists are Lua-fed scroll grids, a cell a server.
            Assert.Equal("last_2", ((UEScrollPan)global::CommonUI.Node.DisplayStage.Find("cav_zuijin")).GetGridAt(0, 0).Name);
            Assert.Equal("server_3", ((UEScrollPan)global::CommonUI.Node.DisplayStage.Find("cav_quanbu")).GetGridAt(0, 2).Name);
            // A drag on the list scrolls it; a server that comes into view is picked.
            Assert.Null(global::CommonUI.Node.DisplayStage.Find("server_20"));
            BootEnv.Run("drag server_14 server_1\nclick server_20");
            Assert.Equal("S20", BootEnv.Text("lbl_server"));
            // Closing disposes every button, those scrolled out of the list too.
            Assert.DoesNotContain(global::CommonUI.Node.DisplayNode.GetReferenceList(), n => !n.IsDispose && n.Name != null && n.Name.StartsWith("server_"));

            BootEnv.Run("click btn_jinru");
            BootEnv.Until(() => ScreenViewMgr.Instance.currentState == "StateMainLoading");
            Assert.Equal(GameSession.State.Connected, GameSession.Instance.state);
            Assert.Equal(20, GameSession.Instance.server.ID);
            Assert.Equal("player1", GameSession.Instance.uid);
            Assert.False(string.IsNullOrEmpty(GameSession.Instance.token));
            Assert.Null(LoginUI.Inst);
            Assert.Null(global::CommonUI.Node.DisplayStage.Find("loading"));
        }

        [Fact]
        public void ARefusedConnectionIsReportedAndLoginStays()
        {
            BootEnv.Login();
            Player.Host.GameServer.Stop();
            // The freed port, bound but not listening, stays refused: nobody else listens on it and
            // no connect takes it as its own port (the client would then reach itself and hang).
            System.Net.Sockets.Socket hold = new System.Net.Sockets.Socket(System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
            hold.Bind(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, Player.Host.GameServer.Port));
            StringWriter log = new StringWriter();
            TextWriter console = Console.Error;
            Console.SetError(log);
            try
            {
                BootEnv.Run("click btn_jinru");
                BootEnv.Until(() => log.ToString().Contains("GameSession: connect failed"));
                BootEnv.Run("frames 2");
            }
            finally
            {
                Console.SetError(console);
                hold.Dispose();
            }
            Assert.Equal("StateLogin", ScreenViewMgr.Instance.currentState);
            Assert.Null(global::CommonUI.Node.DisplayStage.Find("loading"));
        }

        [Fact]
        public void AnExpiredSessionSendsThePlayerBackToSignIn()
        {
            BootEnv.Login();
            string error = null;
            LoginHttpAgent.Select(1, "stale", token => { }, msg => error = msg);
            BootEnv.Until(() => error != null);
            Assert.Equal(LangManager.GetMsg(LangMsgType.ErrorMsg, "network_16"), error);
            Assert.Null(LoginSession.Instance.ServerList);
            Assert.Equal(string.Empty, BootEnv.Text("lbl_server"));
        }

        [Fact]
        public void AnInactiveAccountIsAskedForACodeThatIsRefused()
        {
            BootEnv.Login(c => c.Replace("player1", "newbie"));
            Assert.False(LoginSession.Instance.IsActive);
            BootEnv.Run("click btn_guanbi\ntype tbx_jihuoma ABC123\nclick btn_queding");
            BootEnv.Until(() => BootEnv.Text("lbl_tishiwenzi") == "invalid activation code");
            Assert.False(LoginSession.Instance.IsActive);
            // Enter does nothing while the account is inactive: no select request (whose loading
            // form would show at once) goes to the login server, which would refuse it too.
            BootEnv.Run("click btn_jinru");
            Assert.Null(global::CommonUI.Node.DisplayStage.Find("loading"));
            BootEnv.Run("frames 5");
            Assert.Null(GameSession.Instance.server);
            // Switching to another account closes the window with the session it asked a code for.
            BootEnv.Run("account demo");
            BootEnv.Until(() => LoginSession.Instance.IsActive);
            Assert.Null(global::CommonUI.Node.DisplayStage.Find("tbx_jihuoma"));

            // A reply that is not JSON, or none at all, is a refusal too.
            File.WriteAllText(BootEnv.Dir + "/active", "<html>");
            foreach (string url in new[] { "file://" + BootEnv.Dir + "/", "file://" + BootEnv.Dir + "/none/" })
            {
                LoginHttpAgent.LoginUrl = url;
                string refused = null;
                LoginHttpAgent.Active("s", "c", (suc, msg) => refused = suc ? null : msg);
                BootEnv.Until(() => refused != null);
            }
        }

        [Fact]
        public void ANewerRemoteVersionOffersARebootAndTheSameGoesOn()
        {
            // A minute after the last check, the sign-in checks (unforced) and finds the same version.
            BootEnv.Start();
            AssetsVersionChecker.lastCheckTime = -61;
            BootEnv.Until(() => AssetsVersionChecker.lastCheckTime > 0 && BootEnv.LoginShown());
            BootEnv.Run("click btn_guanbi");
            Assert.Null(global::CommonUI.Node.DisplayStage.Find("btn_queding"));

            Player.Host.LoginServer.Version = "1.0.1";
            int reboots = MFSDK.Reboots;
            AssetsVersionChecker.checkVersion(true);
            BootEnv.Until(() => BootEnv.Text("lbl_tishi") == "发现新版本");
            BootEnv.Run("click btn_queding");
            Assert.Equal(reboots + 1, MFSDK.Reboots);

            // Entering a minute later checks again, and the newer version stops the loading.
            AssetsVersionChecker.lastCheckTime = -61;
            BootEnv.Run("click btn_jinru");
            BootEnv.Until(() => GameSession.Instance.server != null && global::CommonUI.Node.DisplayStage.Find("loading") == null);
            Assert.Equal("StateLogin", ScreenViewMgr.Instance.currentState);
            Assert.Equal(GameSession.State.Disconnected, GameSession.Instance.state);
        }

        [Fact]
        public void TheTestAccountWindowSignsInThroughYhtAndLogsIn()
        {
            BootEnv.Login();
            // The window as LoginUI.OnChangeAccount opens it: the typed account goes to TestLogin,
            // which logs in and closes the window.
            LoginSession.Instance.Clear();
            Util.BattleMgr.gameObject.AddComponent<TestAccountUI>();
            Assert.Contains("GUI field1 []", BootEnv.Run("frames 1\ntree"));
            BootEnv.Run("type field1 newbie\nclick 登录");
            BootEnv.Until(() => LoginSession.Instance.ServerList != null);
            Assert.Equal("newbie", LoginSession.Instance.AccountMeta);
            Assert.Null(Util.BattleMgr.gameObject.GetComponent<TestAccountUI>());

            PlayerPrefs.SetString("mfsdk_name", "fresh");
            TestAccountUI window = Util.BattleMgr.gameObject.AddComponent<TestAccountUI>();
            window.onLoginSuccess = (name, sign, time) => LoginUI.Inst.TestLogin(name, sign, time, null, null);
            // Its register button (a private handler) makes the account, then it signs in with it.
            IEnumerator register = (IEnumerator)typeof(TestAccountUI).GetMethod("sdkregister", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(window, null);
            bool registered = false;
            window.StartCoroutine(Then(window, register, () => registered = true));
            BootEnv.Until(() => registered);
            LoginSession.Instance.Clear();
            window.StartCoroutine(window.sdklogin());
            BootEnv.Until(() => LoginSession.Instance.ServerList != null);
            Assert.Equal("fresh", LoginSession.Instance.AccountMeta);
        }

        static IEnumerator Then(MonoBehaviour runner, IEnumerator routine, Action done)
        {
            yield return runner.StartCoroutine(routine);
            done();
        }

        [Fact]
        public void SwitchingAccountReplaysTheNewSignIn()
        {
            BootEnv.Login();
            MFSDKWrapper.Instance.SwitchAccount();
            Assert.Null(LoginSession.Instance.ServerList);
            BootEnv.Until(() => LoginSession.Instance.ServerList != null);
            Assert.Equal("player1", LoginSession.Instance.AccountMeta);

            // Slip mended: the result handed over is replayed, not a fresh SDK sign-in (which
            // would sign player1 in again).
            StateLogin login = (StateLogin)ScreenViewMgr.Instance.currentView;
            BootEnv.Run("click btn_guanbi\nclick cav_qubeijing");
            Assert.Equal("Server Two", BootEnv.Text("last_2"));
            login.OnUserSwitchAccountSuc(new LoginResultBrief { username = "demo", sign = "", time = "1" });
            BootEnv.Until(() => LoginSession.Instance.ServerList != null);
            Assert.Equal("demo", LoginSession.Instance.AccountMeta);
            // The picker closed with player1's session and its recent servers.
            Assert.Null(BootEnv.Text("last_2"));
        }

        // In the game: the SDK's switch goes back to the login screen, which signs the new
        // account in; its sign-out goes back to a login screen that opens the SDK's switch.
        [Fact]
        public void SwitchingAccountInTheGameGoesBackToTheLoginScreen()
        {
            BootEnv.MainCity();
            // The new role's skill-tab guide is running; it ends with the game's forms.
            BootEnv.Run("click btn_wujiang\nframes 5\nclick btn_jineng\nframes 5");
            Assert.NotNull(global::CommonUI.Node.DisplayStage.Find(UETutoialRenderLayer.HOT_AREA_NAME));
            BootEnv.Run("account demo\nframes 2");
            Assert.Null(global::CommonUI.Node.DisplayStage.Find(UETutoialRenderLayer.HOT_AREA_NAME));
            Assert.Equal("StateLogin", ScreenViewMgr.Instance.currentState);
            Assert.Equal(GameSession.State.Disconnected, GameSession.Instance.state);
            // A late request of the old account's screens fails; it does not connect that account again.
            ItemSession.sale("i1", 1, () => { }, ex => { });
            Assert.Equal(GameSession.State.Disconnected, GameSession.Instance.state);
            BootEnv.Until(BootEnv.LoginShown);
            Assert.Equal("demo", LoginSession.Instance.AccountMeta);
            BootEnv.Run("click btn_guanbi\nclick cav_qubeijing\nclick server_1\nclick btn_jinru");
            BootEnv.Until(() => ScreenViewMgr.Instance.currentState == "StateMainMenu");
            BootEnv.Run("account\nframes 5");
            Assert.Equal("StateLogin", ScreenViewMgr.Instance.currentState);
            Assert.Null(LoginSession.Instance.ServerList);
            Assert.Equal(string.Empty, BootEnv.Text("lbl_server"));
        }

        [Fact]
        public void RepliesThatDoNotParseAreFailuresAndServerListsParse()
        {
            // Slip mended: a select reply that is not JSON gave a null response that was read.
            Assert.Null(SelectResponse.ParseFromJsonMini("<html>"));
            // A login reply that is not JSON is a failure; an empty errorMsg is none.
            Assert.Null(LoginResponse.ParseFromJsonMini("<html>"));
            Assert.Equal("a", LoginResponse.ParseFromJsonMini("{\"errorMsg\":\"\",\"account\":\"a\"}").Account);
            // Slip mended: the strict parser cast to a list type MiniJSON never makes.
            LoginResponse r = LoginResponse.ParseFromJson("{\"errorMsg\":\"\",\"account\":\"a\",\"sessionId\":\"s\",\"announcement\":\"\","
                + "\"serverList\":{\"lastLogin\":[{\"id\":2}],\"totalList\":[{\"id\":1},{\"id\":2}]}}");
            Assert.Equal(2, r.LastLoginedServers[0].ID);
            Assert.Equal(2, r.TotalServerList.Count);
        }
    }
}
