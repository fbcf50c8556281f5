/*
 * Drives the program's boot in-process through the BootEnv helpers and checks engine objects,
 * singletons and screen states at each step: first right after a start call returns, then after
 * BootEnv.Until has waited for a condition. The tests share global state, such as Camera.main,
 * ScreenViewMgr.Instance, objects looked up by name and static fields like
 * StateLoading.filesystem. They all sit in the "GardeVan" xUnit collection, and xUnit runs the
 * tests of one collection one at a time. BootEnv.Run takes a script of newline-separated commands
 * and returns text that the tests search.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    // The program's start, from the player's scene to the login screen.
    [Collection("GardeVan")]
    public class BootTests
    {
        [Fact]
        public void StartRunsComMainThroughLoadingToTheLoginScreen()
        {
            // Everything asserted before the Until call is the state as soon as Start returns,
            // while the screen manager is still on StateLoading.
            BootEnv.Start("StateLogin");
            com_main main = Camera.main.GetComponent<com_main>();
            // Awake: config switches, loader, background, crash reporter.
            Assert.True(Util.BattleMgr.isEnableLog && FileLog.IsOn && Loader.Debuger.EnableLog);
            Assert.Equal(LoaderSourceType.MPQ, Util.BattleMgr.LOADER_SOURCE_TYPE);
            Assert.NotNull(GameObject.Find("login_bg"));
            // The test path, and the battle's loggers write to the engine's log.
            Assert.Equal(Application.dataPath + "/Storage", ProjectSystem.StorageDir);
            Assert.Equal("UnityLogger", CommonLang.Log.LoggerFactory.GetLogger("boot").GetType().Name);
            // Start: frame rate, camera, navigation to StateLoading (initState has no live view).
            Assert.Equal(30, Application.targetFrameRate);
            Assert.Same(Camera.main, GlobalData.Instance.gameCamera);
            Assert.True(main.ui_loading.activeSelf);
            Assert.Equal("StateLoading", ScreenViewMgr.Instance.currentState);
            Assert.NotNull(GameObject.Find("Scheduler"));
            Assert.NotNull(GameObject.Find("MFSDKCallBack"));
            Assert.NotNull(GameObject.Find("AsyncDispatcher"));

            // Until blocks on the predicate, so every assert below it depends on the login screen
            // having been reached.
            BootEnv.Until(() => ScreenViewMgr.Instance.currentState == "StateLogin");
            // The first run exported the app package's assets; loading is hidden again.
            Assert.True(File.Exists(ProjectSystem.AssetsRoot + "/version.json"));
            Assert.False(main.ui_loading.activeSelf);
            // The login view was entered with a single false argument; Assert.Equal compares the
            // argument arrays element by element.
            Assert.Equal(new object[] { false }, ScreenViewMgr.Instance.currentView.args);
            // The script runs two commands in order, and only the text returned by the last one,
            // the tree, is searched below.
            string tree = BootEnv.Run("frames 5\ntree");
            Assert.Contains("UEButton btn_jinru \"Enter\"", tree);
            Assert.Contains("lbl_banben \"版本：1.0.0\"", tree);
        }

        [Fact]
        public void SplashHandsOnToLoadingAndASecondRunExportsNothing()
        {
            // The transform edits the config text, so it depends on the exact spacing of
            // "\"OpenCustomSplash\": 0"; if that text ever differs, Replace changes nothing and
            // the splash assert below fails.
            BootEnv.Start(null, c => c.Replace("\"OpenCustomSplash\": 0", "\"OpenCustomSplash\": 1"));
            Assert.Equal("StateSplash", ScreenViewMgr.Instance.currentState);
            BootEnv.Until(() => ScreenViewMgr.Instance.currentState == "StateLoading");
            Assert.True(Camera.main.GetComponent<com_main>().ui_loading.activeSelf);
            BootEnv.Until(() => ScreenViewMgr.Instance.currentState == "StateLogin");

            // Same data folder again: the export is done, so loading goes straight on.
            Player.Host.Start(null, BootEnv.Dir);
            BootEnv.Until(() => ScreenViewMgr.Instance.currentState == "StateLogin");
            Assert.Null(GameObject.Find("AssetsExporter"));
        }

        // The SDK takes its channel from the config; two channels never show the splash.
        [Fact]
        public void TheConfigsChannelSkipsTheSplash()
        {
            // With the splash switched on, channel 5108 still goes straight to StateLoading, which
            // is what the test name claims for the config's channel.
            BootEnv.Start(null, c => c.Replace("\"OpenCustomSplash\": 0", "\"OpenCustomSplash\": 1").Replace("\"Channel\": 1", "\"Channel\": 5108"));
            Assert.Equal("StateLoading", ScreenViewMgr.Instance.currentState);
        }

        [Fact]
        public void PauseFocusAndDestroyReachScreensAndNotices()
        {
            BootEnv.Start();
            BootEnv.Until(() => ScreenViewMgr.Instance.currentState == "StateLogin");
            GameObject main = Camera.main.gameObject;
            // Once the pause command has run, both the notice manager and the login screen's
            // notification schedule must show it.
            BootEnv.Run("pause");
            Assert.True(NoticeManager.Instance.paused);
            // The pause reaches the login screen, which schedules the fixed-time notifications.
            Assert.NotEmpty(GameConfigManager.Instance.notifyConfig.scheduled);
            // Disabling com_main keeps the notices paused, and re-enabling it unpauses them, so
            // the component's enable state drives the pause.
            main.GetComponent<com_main>().enabled = false;
            Assert.True(NoticeManager.Instance.paused);
            main.GetComponent<com_main>().enabled = true;
            Assert.False(NoticeManager.Instance.paused);

            bool closed = false;
            // The Closer records its Dispose; destroying the camera's object must both dispose
            // StateLoading.filesystem and set it back to null.
            StateLoading.filesystem = new Closer(() => closed = true);
            UnityEngine.Object.DestroyImmediate(main);
            Assert.True(closed);
            Assert.Null(StateLoading.filesystem);
        }

        /// <summary>
        /// Calls the given action on every Dispose, so a second Dispose runs it again.
        /// </summary>
        class Closer : IDisposable
        {
            private Action mOnDispose;

            public Closer(Action onDispose)
            {
                mOnDispose = onDispose;
            }

            public void Dispose()
            {
                mOnDispose();
            }
        }

        [Fact]
        public void ScreensNavigateWithArgsAndTheBackStackPops()
        {
            // Uses TestEnv rather than BootEnv, and registers two views of the same StateEmpty
            // type under the names A and B.
            TestEnv.Reset();
            ScreenViewLayer.RegViews(new ScreenViewProxy<StateEmpty>("A"));
            ScreenViewLayer.RegViews(new ScreenViewProxy<StateEmpty>("B"));
            ScreenViewMgr mgr = ScreenViewMgr.Instance;
            mgr.NavToWithArgs("A", 1);
            ScreenView a = mgr.currentView;
            // Push keeps A registered and stopped, and Pop resumes that same instance; Replace
            // then ends A and unregisters it, so the later NavBack has nothing to return to and
            // stays on B.
            mgr.Push("B", 2);
            Assert.Equal("B", mgr.currentState);
            Assert.Equal(new object[] { 2 }, mgr.currentView.args);
            Assert.False(a.isRunning);
            Assert.Same(a, ScreenViewLayer.GetView("A"));
            mgr.Pop();
            Assert.Same(a, mgr.currentView);
            Assert.True(a.isRunning);
            mgr.Replace("B");
            Assert.Equal(ScreenView.State.ENDED, a.state);
            Assert.Null(ScreenViewLayer.GetView("A"));
            mgr.NavBack();
            Assert.Equal("B", mgr.currentState);

            NavOperationManager nav = NavOperationFactory.Manager(NavOperationType.PvE);
            string shown = "";
            nav.LogNavWithClear(() => shown += "1");
            // Neither logging call runs its action at once, or shown would begin with 1 or 2; over
            // the two NavBack calls, x runs before 1, and 2 never runs at all.
            nav.LogNav(() => shown += "2", () => shown += "x");
            nav.NavBack();
            bool first = false;
            nav.NavBack(() => first = true);
            Assert.Equal("x1", shown);
            Assert.True(first);
        }

        [Fact]
        public void LoginStateStartsLuaMusicTipsAndOverlayAndRestartsClean()
        {
            // An earlier test's player may have left these bundles loading.
            CommonUnity3D.TalraRia.LoadUtil.TalraRiaAssetBundleManager.GetInstance().Dispose();
            BootEnv.Login();
            // doString returns an object, so the expected value is a boxed true rather than a bool
            // assert.
            Assert.Equal(true, XSanguoLuaEngine.Lua.doString("return StaticDatabase.Instance.isReady"));
            Assert.True(GameObject.Find("MusicMgrInstance").GetComponent<AudioSource>().isPlaying);
            Assert.True(PanelHeadTips.Get().gameObject.activeSelf);
            Assert.False(TransparentBlack.Instance.Visible);
            // The overlay and the preloaded bundles arrive.
            BootEnv.Until(() => TransparentBlack.Instance.IsValidate && CommonUnity3D.TalraRia.LoadUtil.TalraRiaAssetBundleManager.GetInstance().ContainsBundle("/res/xSanguo/scene/buzheng.assetBundles"));
            LoginUI first = LoginUI.Inst;
            BootEnv.Run("click btn_guanbi");

            // The back key asks to quit; a second press closes the question.
            BootEnv.Run("key Escape\nframes 2");
            Assert.Equal("退出游戏", BootEnv.Text("lbl_tishi"));
            BootEnv.Run("key Escape\nframes 15");
            Assert.Null(BootEnv.Text("lbl_tishi"));

            // Entering again tears the used session down and builds a new form.
            ScreenViewMgr.Instance.NavToWithArgs("StateLogin", false);
            Assert.True(first.IsDispose);
            Assert.Null(LoginSession.Instance.ServerList);
            Assert.NotSame(first, LoginUI.Inst);
            BootEnv.Until(() => LoginSession.Instance.ServerList != null);
            // Leaving for StateEmpty clears LoginUI.Inst.
            ScreenViewMgr.Instance.NavTo("StateEmpty");
            Assert.Null(LoginUI.Inst);
        }
    }
}
