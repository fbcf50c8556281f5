/*
 * Login screen state. Entering it tears down the previous game session, caches and scenes,
 * restarts the Lua engine, and shows a new LoginUI with its background and music. LoginUI calls
 * LoadGame once a server token is obtained. doloading waits for the database, may recheck asset
 * versions, connects GameSession and replaces this screen with StateMainLoading. SDK logout and
 * switch-account events are forwarded to the live LoginUI.
 */
using System;
using System.Collections;
using com.GardeVan.Protocol;
using CommonUI.Node;
using MFUI;
using System.Collections.Generic;
using UnityEngine;

public class StateLogin : ScreenView
{
    private LoginUI loginUI;
    private ComfirmPop confirmUI;

    public StateLogin()
    {
    }

    /// <summary>
    /// Yields until unused assets have been unloaded.
    /// </summary>
    public IEnumerator Start()
    {
        yield return Resources.UnloadUnusedAssets();

    }

    /// <summary>
    /// Clears data and sessions before the new LoginUI exists, so its session-clear handler is not
    /// triggered by this clean-up. Lua is launched before the form is built because its server list
    /// and announcement code runs through Lua.
    /// </summary>
    public override void OnEnter()
    {
        SettingData.Instance.ResetPrefs();

        ObjectPoolMgr.Instance.Dispose();
        StoryManager.Instance.Dispose();
        MFUIFormManager.Instance.Dispose(true);
        NGUIExtraPanel<PanelSingleTips>.Hide();
        resetData();
        GameDataManager.Instance.needShowformationBuffChange = true;
        //清理相关数据
        GameDataManager.Instance.Dispose();
        GameConfigManager.Instance.Dispose();
        RedDotManager.Instance.Clear();
        //清理数据库资源
        StaticDatabase.Instance.ReleaseAllConnections();
        //断开远程连接
        GameSession.Instance.disconnect();
        //清理sessions
        LoginSession.Instance.Clear();
        SettingData.Instance.LoadSettings();
        TransparentBlack.Instance.Visible = false;

        Util.BattleMgr.BattleExit();
        Util.OneVsOneLocal.CleanScene();
        Util.clearRoot("ConstMainCity");
        Util.clearRoot("ConstFormation");
        FormationCacheManager.Instance.DisposeAll();
        GardeVanCommon.Zone.GardeVanUnit.UseAutoGuard(false);

        //初始化lua引擎
        XSanguoLuaEngine.Instance.Init();
        StaticDatabase.registerLua();
        XSanguoLuaEngine.Instance.Launch();
        Debuger.Log("=========== StateLogin  OnInit");
        loginUI = new LoginUI(this);
        Camera.main.GetComponent<BlurBackground>().enabled = false;
        // Reuses an active object named login_bg; otherwise creates one and names it so later
        // entries find it.
        GameObject background = GameObject.Find("login_bg");
        if (background == null || !background.activeSelf)
        {
            com_main main = UnityEngine.Object.FindObjectOfType<com_main>();
            background = BgStretch.CreateBackground("login_bg.png");
            background.name = "login_bg";
        }
        MusicMgr.Instance.SetBgMusicOnOff(SettingData.Instance.BackgroundSound);
        MusicMgr.Instance.SetEffectMusicOnOff(SettingData.Instance.GameSound);
        MusicMgr.Instance.PlayBackgroundLogin();
        loginUI.Show();
        List<string> resUrls = new List<string>();
        resUrls.Add("/res/xSanguo/sound/bg/music_zhucheng.assetBundles");
        resUrls.Add("/res/xSanguo/sound/common/ui_anniu.assetBundles");
        resUrls.Add("/res/xSanguo/scene/buzheng.assetBundles");

        // Preloads the sounds and scene used after login into the constant pool.
        ObjectPoolMgr.Instance.PreloadResProgress(resUrls, null, ObjectPoolType.CONSTANT);
        Singleton<PreloadSqlitData>.GetInstance();
        PanelHeadTips.Show();
        TransparentBlack.Instance.PreGameObject();

    }
    /// <summary>
    /// Acts only while the form is live. The form is reset first, then the session is cleared,
    /// which also closes the Lua server list through the form's handler.
    /// </summary>
    public void OnUserLogout()
    {
        if (loginUI != null && !loginUI.IsDispose)
        {
            loginUI.OnSDKLogout();
            LoginSession.Instance.Clear();
        }
    }
    /// <summary>
    /// The session is cleared before the new result reaches the form, so the replayed login fills a
    /// fresh LoginSession.
    /// </summary>
    public void OnUserSwitchAccountSuc(LoginResultBrief loginResult)
    {
        if (loginUI != null && !loginUI.IsDispose)
        {
            LoginSession.Instance.Clear();
            loginUI.OnSDKSwitchAccount(loginResult);
        }
    }

    public void resetData()
    {
        ///功能红点数据
        GameDataManager.Instance.canDoUpgradeAward = false;

        GameDataManager.Instance.canDoActivityVIP = false;
        GameDataManager.Instance.canDoActivityRecall = false;
        GameDataManager.Instance.canDoActivityAdmire = false;
        GameDataManager.Instance.canDoActivityCharge = false;
        GameDataManager.Instance.canDoActivityConsume = false;

        GameDataManager.Instance.hasFactionApply = false;
        GameDataManager.Instance.canDoActivityInvite = false;
    }
    /// <summary>
    /// On Escape, the SDK exit is used when it handles exiting. Otherwise the first press opens a
    /// quit confirmation and a second press closes it. Confirming quits the app, and any answer
    /// clears confirmUI so the next press opens a new prompt.
    /// </summary>
    public void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (MFSDKWrapper.Instance.IsUseSDKExit)
            {
                MFSDKWrapper.Instance.Exit();
            }
            else
            {
                if (confirmUI == null || confirmUI.IsDispose)
                {
                    confirmUI = ComfirmPop.Popup(LangManager.GetMsg(LangMsgType.UIMsg, "r_quit"),
                        LangManager.GetMsg(LangMsgType.UIMsg, "r_quit_confirm"), (ok) =>
                        {
                            confirmUI = null;
                            if (ok)
                            {
                                Application.Quit();
                            }
                        });
                }
                else
                {
                    confirmUI.Close();
                    confirmUI = null;
                }
            }
        }
    }
    public void LoadGame()
    {
        UnitySingleton.Instance.StartCoroutine(doloading());
    }
    /// <summary>
    /// Every early exit stops the loading indicator. A recheck runs only if more than 60 s passed
    /// since the last check, e.g. last check at 100 s and now 170 s gives 70. Two non-empty,
    /// differing versions then stop here without connecting. The connection is polled each frame,
    /// and any end state other than Connected stops loading.
    /// </summary>
    private IEnumerator doloading()
    {
        MFUI.Loading loading = MFUI.Loading.StartLoading();
        //wait for db load
        while (!StaticDatabase.Instance.isReady)
        {
            yield return null;
        }
        if (Time.realtimeSinceStartup - AssetsVersionChecker.lastCheckTime > 60)
        {
            string[] serverVersion = new string[2];
            yield return StartCoroutine(AssetsVersionChecker.DoCheckVersion(true, serverVersion));
            if (!string.IsNullOrEmpty(serverVersion[0]) && !string.IsNullOrEmpty(serverVersion[1]) && serverVersion[0] != serverVersion[1])
            {
                loading.Stop();
                yield break;
            }
        }

        GameSession session = GameSession.Instance;
        session.connect();
        while(session.state == GameSession.State.Connecting)
        {
            yield return null;
        }
        if(session.state != GameSession.State.Connected)
        {
            loading.Stop();
            yield break;
        }
        ScreenViewMgr.Instance.Replace("StateMainLoading", new object[] { });
        loading.Stop();
    }

    /// <summary>
    /// Closes the login form and any open quit prompt, and drops the references.
    /// </summary>
    public override void OnExit()
    {
        Debuger.Log("=========== StateLogin  OnExit");
        if (loginUI != null)
        {
            loginUI.Close();
            loginUI = null;
        }
        if (confirmUI != null)
        {

            confirmUI.Close(false);
            confirmUI = null;
        }
    }

    /// <summary>
    /// Only pausing, not resuming, refreshes the fixed-time notifications.
    /// </summary>
    public override void OnAppPause(bool pause)
    {
        if (pause)
        {
            GameConfigManager.Instance.notifyConfig.UpdateFixtimeNotifications();
        }
    }



}
