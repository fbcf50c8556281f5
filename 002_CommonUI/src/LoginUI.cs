/*
 * Drives the login screen. It builds the form from a layout file, gets a sign-in from MFSDKWrapper
 * and logs in over HTTP to get a session and server list. It then lets the player pick a server
 * before handing off to StateLogin.LoadGame. StateLogin constructs it and forwards SDK logout and
 * switch events; the SDK callbacks set in InitMFSDK deliver sign-in results to OnMFSignSuc and
 * server checks to OnLoginSelect. OnLoginSuc stores the session in LoginSession and picks a
 * default server, and OnSelectSuc fills GameSession. mCurrServer and mCurrAccount hold the current
 * selection, which ResetUI draws on the labels.
 */
using System;
using CommonUI.Action;
using CommonUI.Editor.UI;
using CommonUI.Events;
using CommonUI.Node;
using CommonUI.UI;
using MFUI;
using UnityEngine;
using SLua;
using System.Collections.Generic;
using System.Linq;
using CommonUI.Display.Text;
using System.Collections;
using com.GardeVan.Protocol;

public class LoginUI : MFUIFormBase
{
    /// <summary>
    /// Set to the most recently constructed form and cleared in Dispose, so it is null once the
    /// form is gone.
    /// </summary>
    private static LoginUI _inst;
    public static LoginUI Inst
    {
        get { return LoginUI._inst; }
    }
    private StateLogin _loginState;
    private UELabel mLblAccount;
    private UELabel mLblServerArea;
    private UELabel mLblServerName;
    private UEImageBox mImgState;

    /// <summary>
    /// Current selection shown by ResetUI. OnLoginSuc, OnServerSelected and OnLoginSelect set it;
    /// logout, account switch and session clear empty it.
    /// </summary>
    private ServerInfo mCurrServer;
    private string mCurrAccount;

    private UEImageBox img_light;
    /// <summary>
    /// Filled from StateLogin.args in the constructor. LoginAndSwitch reads both to replay a
    /// sign-in or open account switching instead of a fresh SDK login.
    /// </summary>
    private bool switchAccount = false;
    private LoginResultBrief loginResult = null;

    private UECanvas cavNotice;
    private UELabel lblVersion;
    private UECanvas cavAccount;
    private UECanvas cavServer;
    private UETextButton btnEnter;

    /// <summary>
    /// Original widget positions captured in the constructor, so AjustPos always offsets from them
    /// rather than adding offsets on top of earlier ones.
    /// </summary>
    private float cavLogoX=0;
    private float cavNoticeX = 0;
    private float lblVersionY = 0;
    private float cavAccountX = 0;
    private float cavServerX = 0;
    private float btnEnterX = 0;

    private UECanvas cavLogo;
    private UECanvas _accontCav;

    [SerializeField]
    private GameObject _loginCartoon;

    /// <summary>
    /// Reads the switch arguments, builds the layout, wires touch handlers and callbacks, and
    /// starts the cartoon load and notice fetch. args[0] must be a boxed bool or the cast throws;
    /// args[1] becomes null if it is not a LoginResultBrief.
    /// </summary>
    public LoginUI(StateLogin loginstate)
    {
        LoginUI._inst = this;
        if (loginstate.args != null && loginstate.args.Length > 0)
        {
            switchAccount = (bool)loginstate.args[0];
            if (loginstate.args.Length > 1)
            {
                loginResult = loginstate.args[1] as LoginResultBrief;
            }
        }
        _loginState = loginstate;

        this.root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/login/ui_login_denglu.gui.xml") as UERoot;
        // Centres the root, e.g. a 1136-wide screen and a 960-wide root give X = 88.
        this.root.X = (UIStage.SCREEN_WIDTH - this.root.Bounds.width) / 2;
        this.root.Y = (UIStage.SCREEN_HEIGHT - this.root.Bounds.height) / 2;
        this.AddChild(this.root);
        MFUIFormManager.Instance.AddUIToStage(this);

        _accontCav = (UECanvas)this.root.GetUI("cav_zibeijing");
        _accontCav.OnTouchClick = this.OnChangeAccount;

        this.mLblAccount = (UELabel)this.root.GetUI("lbl_id");
        this.mLblAccount.Text = string.Empty;

        UECanvas uECanvas = (UECanvas)this.root.GetUI("cav_qubeijing");
        uECanvas.OnTouchClick = this.OnChangeServer;

        this.mLblServerArea = (UELabel)this.root.GetUI("lbl_qu");
        this.mLblServerArea.Text = string.Empty;

        this.mLblServerName = (UELabel)this.root.GetUI("lbl_server");
        this.mLblServerName.Text = string.Empty;

        this.mImgState = (UEImageBox)this.root.GetUI("img_xin");
        this.mImgState.Visible = false;

        UELabel UEState1 = (UELabel)this.root.GetUI("lbl_banben");
        UEState1.Text = LangManager.GetMsg(LangMsgType.UIMsg, "version") + VersionInfo.version;

        img_light = (UEImageBox)this.root.GetUI("img_light");

        // Without the showLogo flag the logo is hidden; with it, the light image is enlarged
        // threefold and moved to sit with the logo.
        if (!AppConfig.Instance.GetBool("showLogo", false))
        {
            this.root.GetUI("cav_logo").Visible = false;
        }
        else
        {
            img_light.ScaleX = 3;
            img_light.ScaleY = 3;
            img_light.X = -158;
            img_light.Y = -78;
        }

        // LoginAndSwitch starts by yielding a frame, so the rest of this constructor finishes
        // before any sign-in runs.
        InitMFSDK();

        // Removed again in OnClose.
        LoginSession.Instance.OnSessionClear += OnSessionCleared;

        cavLogo = (UECanvas)this.root.GetUI("cav_logo");

        cavNotice = (UECanvas)this.root.GetUI("cav_gonggao");
        cavNotice.Visible = false;

        lblVersion = (UELabel)this.root.GetUI("lbl_banben");

        cavAccount = (UECanvas)this.root.GetUI("cav_zibeijing");
        cavServer = (UECanvas)this.root.GetUI("cav_qubeijing");
        btnEnter = (UETextButton)this.root.GetUI("btn_jinru");
        btnEnter.OnTouchClick = this.OnBtnLogin;

        UEImageBox imgLogo = (UEImageBox)this.root.GetUI("img_logo");
        imgLogo.Visible = false;

        // These must be read after the layout is built and before AjustPos first runs from OnShow.
        cavLogoX = cavLogo.X;
        cavNoticeX = cavNotice.X;
        lblVersionY = lblVersion.Y;
        cavAccountX = cavAccount.X;
        cavServerX = cavServer.X;
        btnEnterX = btnEnter.X;

        // The cartoon is parented under the UI root and kept hidden until the notice pop-up
        // closes; OnSelectSuc destroys it. Scale is the root's active height over 890, e.g. 1780
        // gives scale 2.
        ObjectPoolMgr.Instance.Load("/res/xSanguo/scene/login_cartoon.assetBundles", 
            (string error, UnityEngine.Object target) =>
            {
                GameObject childObj = target as GameObject;
                childObj.transform.parent = Util.UIRoot.transform;
                childObj.transform.localPosition = Vector3.zero;
                childObj.transform.localRotation = Quaternion.identity;
                UIRoot uiroot = Util.UIRoot.GetComponent<UIRoot>();
                childObj.transform.localScale = Vector3.one * (uiroot.activeHeight / 890f);
                _loginCartoon = childObj;
                _loginCartoon.SetActive(false);
            }, ObjectPoolType.ENEMY);

        // Notices fetched at start-up fill a LoginBroadcastUI pop-up; a failed fetch is ignored,
        // so the pop-up never opens and the cartoon stays hidden.
        LoginHttpAgent.GetNotices((NoticeData content) =>
            {
                List<ActivityAnnounceView> description = new List<ActivityAnnounceView>();
                // noticeList is null when the server has no announcements, which shows an empty
                // pop-up.
                int count = content.noticeList == null ? 0 : content.noticeList.Count;
                for (int i = 0; i < count; i++)
                {
                    Notice data = content.noticeList[i];
                    ActivityAnnounceView announ = new ActivityAnnounceView();
                    // The list index serves as the id, and the one title fills both title fields.
                    announ.id = i;
                    announ.read = false;
                    announ.firstTitle = data.title;
                    announ.secondTitle = data.title;
                    announ.content = data.content;
                    description.Add(announ);
                }

                LoginBroadcastUI login = new LoginBroadcastUI();
                // The cartoon appears only if its bundle has finished loading by the time the
                // pop-up closes.
                login.OnCloseEvent += () =>
                {
                    if (_loginCartoon != null)
                    {
                        _loginCartoon.SetActive(true);
                    }
                };
                login.ShowAnnounce(description.ToArray());

            }, (string err) =>
            {
                return;
            });

        // The account area is hidden even though its click handler was wired above, so
        // OnChangeAccount cannot be reached by touch here.
        this._accontCav.Visible = false;
    }

    public override void Dispose()
    {
        base.Dispose();
        LoginUI._inst = null;
    }

    /// <summary>
    /// Only the .txt login path calls this. It stacks each notice's non-blank title and content as
    /// HTML boxes down the scroll pane with 10 units of spacing. Example: a 30-high title goes at Y
    /// 10 and a 50-high content at Y 50, leaving cumulativeY at 100. The pane then gets the larger
    /// of that and its own height, plus 20.
    /// </summary>
    private void UpdateNotice(NoticeData notice)
    {
        if (null == notice || null == notice.noticeList || notice.noticeList.Count <= 0)
            return;

        UEScrollPan content = (UEScrollPan)this.root.GetUI("scl_gonggao");
        float cumulativeY = 0f;
        foreach (var item in notice.noticeList)
        {
            if (item.title != null && item.title.Trim().Length > 0)
            {
                UETextBoxHtml label = new UETextBoxHtml();
                // Titles are anchored top-left and trimmed before display; content is only trimmed
                // for the emptiness test.
                label.RichTextLayer.SetAnchor(RichTextAnchor.TOP_LEFT);
                label.RichTextLayer.SetString(UIUtils.FormatHtmlText(item.title.Trim()));
                label.RichTextLayer.SetWidth(content.Width);
                content.AddChild(label);
                label.Y = cumulativeY + 10;
                cumulativeY += label.RichTextLayer.ContentHeight + 10;
            }
            if (item.content != null && item.content.Trim().Length > 0)
            {
                UETextBoxHtml label = new UETextBoxHtml();
                label.RichTextLayer.SetString(UIUtils.FormatHtmlText(item.content));
                label.RichTextLayer.SetWidth(content.Width);
                content.AddChild(label);
                label.Y = cumulativeY + 10;
                cumulativeY += label.RichTextLayer.ContentHeight + 10;
            }
        }
        float contentHeight = Math.Max(cumulativeY, content.Height);
        content.Initialize(content.Width, contentHeight + 20, 1, 1);
    }

    /// <summary>
    /// Raised by LoginSession when it clears. Wipes the selected account and server, redraws the
    /// labels and closes the server picker, which lists the cleared session's servers.
    /// </summary>
    public void OnSessionCleared()
    {
        mLblAccount.Text = string.Empty;
        mLblServerArea.Text = string.Empty;
        mLblServerName.Text = string.Empty;
        mImgState.Visible = false;
        mCurrServer = null;
        mCurrAccount = string.Empty;
        ResetUI();
        LuaSupport.CallLuaClassMethod("script.State.StateLogin.MFServerListScrollPan", "Close");
    }

    /// <summary>
    /// Points the SDK's success, failure and select callbacks at this form, then starts
    /// LoginAndSwitch to decide how sign-in begins.
    /// </summary>
    private void InitMFSDK()
    {
        MFSDKWrapper.Instance.onLoginSuccess = this.OnMFSignSuc;
        MFSDKWrapper.Instance.onLoginFailed = this.OnLoginFail;
        MFSDKWrapper.Instance.onLoginSelect = this.OnLoginSelect;
        Debug.LogError("####################InitMFSDK######################");
        UnitySingleton.Instance.StartCoroutine(LoginAndSwitch());
        VoiceCallBack.GetInstance();
    }
    /// <summary>
    /// Drops the stored sign-in result and the selection, and blanks the labels. StateLogin clears
    /// LoginSession right after calling this.
    /// </summary>
    public void OnSDKLogout()
    {
        loginResult = null;
        switchAccount = false;

        mCurrServer = null;
        mCurrAccount = string.Empty;
        ResetUI();
    }

    /// <summary>
    /// StateLogin clears LoginSession before calling this. Setting switchAccount with the new
    /// result makes LoginAndSwitch replay it through OnMFSignSuc on the next frame.
    /// </summary>
    public void OnSDKSwitchAccount(LoginResultBrief result)
    {
        loginResult = result;
        switchAccount = true;

        mCurrServer = null;
        mCurrAccount = string.Empty;
        Debug.LogError("####################OnSDKSwitchAccount######################");
        UnitySingleton.Instance.StartCoroutine(LoginAndSwitch());
    }

    private IEnumerator LoginAndSwitch()
    {
        // Waits a frame so the caller finishes first, and stops if the form was disposed in the
        // meantime.
        yield return 0;
        if (IsDispose)
            yield break;
        // The branch clears switchAccount itself after testing it, so a switch replays its result.
        if (this.switchAccount)
        {
            switchAccount = false;
            if (loginResult != null)
            {
                Debug.LogError("####################LoginAndSwitch######################");
                OnMFSignSuc(loginResult.username, loginResult.sign, loginResult.time);
            }
            else
            {
                OpenChangeAccount();
            }
        }
        else
        {
            OpenMFLogin();
        }
    }

    private void OpenMFLogin()
    {
        MFSDKWrapper.Instance.Login();
    }

    /// <summary>
    /// Logs in through LoginHttpAgent.TestLogin2 instead of an SDK sign. The optional callbacks run
    /// first, then the same OnLoginSuc or OnLoginFail handling as a normal login.
    /// </summary>
    public void TestLogin(string username, string password, string time, Action onSuc, Action onFail)
    {
        Debug.LogError("####################TestLogin######################");
        LoginHttpAgent.TestLogin2((username), password, time,
            (string displayUserName, string account, string sessionID, List<ServerInfo> serverList, List<ServerInfo> lastLogined, bool active, string announce) =>
            {
                if (onSuc != null)
                {
                    onSuc();
                }
                OnLoginSuc(displayUserName, account, sessionID, serverList, lastLogined, active, announce);
            }
        , (string msg) =>
            {
                if (onFail != null)
                {
                    onFail();
                }
                OnLoginFail(msg);
            });
    }

    private void OpenChangeAccount()
    {
        MFSDKWrapper.Instance.SwitchAccount();
    }
    /// <summary>
    /// Attaches a TestAccountUI to the battle manager's object once, without duplicates, then asks
    /// the SDK to switch account.
    /// </summary>
    private void OnChangeAccount(DisplayNode node)
    {
        if (Util.BattleMgr.gameObject.GetComponent<TestAccountUI>() == null)
        {
            Util.BattleMgr.gameObject.AddComponent<TestAccountUI>();
        }
        OpenChangeAccount();
    }

    /// <summary>
    /// With no server list there is no session yet, so SDK login restarts. Otherwise the Lua server
    /// list opens with this form passed to it.
    /// </summary>
    private void OnChangeServer(DisplayNode node)
    {
        if (LoginSession.Instance.ServerList == null)
        {
            OpenMFLogin();
            return;
        }
        LuaSupport.CallLuaClassMethod("script.State.StateLogin.MFServerListScrollPan", "Show", this);
    }

    /// <summary>
    /// With no server list, SDK login restarts. An inactive session does nothing. With no server
    /// chosen, a toast is shown. Otherwise the SDK is asked whether the chosen server can be
    /// entered.
    /// </summary>
    private void OnBtnLogin(DisplayNode node)
    {
        if (LoginSession.Instance.ServerList != null)
        {
            if (!LoginSession.Instance.IsActive)
            {
                return;
            }
            if (mCurrServer != null)
            {
                MFSDKWrapper.Instance.CanEnterAsync(mCurrServer.ID, mCurrServer.Name, "select");
            }
            else
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.StateMsg, "state_580"));
            }
        }
        else
        {
            OpenMFLogin();
        }
    }

    /// <summary>
    /// Moves widgets from their stored positions by the stage offset. Notice and logo shift the
    /// full offset, and the account, server and enter controls shift half of it. The version label
    /// sits 20 units in from the right edge and 10 from the top. E.g. an X offset of 40 moves the
    /// enter button 20 left.
    /// </summary>
    public void AjustPos()
    {
        cavNotice.X = cavNoticeX - UIStage.Instance.StageOffsetX;
        cavLogo.X = cavLogoX - UIStage.Instance.StageOffsetX;

        lblVersion.X = UIStage.SCREEN_WIDTH + UIStage.Instance.StageOffsetX - lblVersion.Width - 20;
        lblVersion.Y = 10 - UIStage.Instance.StageOffsetY;

        cavAccount.X = cavAccountX - UIStage.Instance.StageOffsetX / 2;

        cavServer.X = cavServerX - UIStage.Instance.StageOffsetX / 2;

        btnEnter.X = btnEnterX - UIStage.Instance.StageOffsetX / 2;
    }


    override protected void OnShow()
    {
        base.OnShow();
        AjustPos();
    }

    /// <summary>
    /// A disabled result is ignored. Otherwise the server is looked up by ID and stored before
    /// LoginHttpAgent.Select requests a token with the session ID. The token goes to OnSelectSuc,
    /// and any error goes to a toast.
    /// </summary>
    public void OnLoginSelect(int serverID, bool enable)
    {
        if (!enable)
        {
            return;
        }
        Debug.LogError("############OnLoginSelect#############" + serverID+" "+enable);
        mCurrServer = LoginSession.Instance.GetServer(serverID);
        LoginHttpAgent.Select(serverID, LoginSession.Instance.LoginSessionID,
            (string token) =>
            {
                OnSelectSuc(token);
            },
            (string msg) =>
            {
                OnLoginFail(msg);
            });
    }

    /// <summary>
    /// Stores the name under LastLoginName in PlayerPrefs and tags crash reports with it before any
    /// login request.
    /// </summary>
    public void OnMFSignSuc(string username, string sign, string time)
    {
        PlayerPrefs.SetString("LastLoginName", username);
        BuglyAgent.SetUserId(username);
        // Starts an asset version check whose timestamp doLoading later compares against.
        // An unforced check (the 60 s rule applies) is what a sign-in asks for.
        AssetsVersionChecker.checkVersion(false);

        // With no login URL, or a .txt one, notices are fetched first and login only runs once
        // they arrive. If the notice fetch fails, the failure is shown and login does not run.
        if (LoginHttpAgent.LoginUrl == null || LoginHttpAgent.LoginUrl.IndexOf(".txt") != -1)
        {
            LoginHttpAgent.GetNotices((NoticeData content) =>
                {
                    UpdateNotice(content);
                    Debug.LogError("####################OnMFSignSuc1######################");
                    LoginHttpAgent.Login( username, sign, time, OnLoginSuc, OnLoginFail);
                }, (string err) =>
                {
                    OnLoginFail(err);
                });
        }
        else
        {
            Debug.LogError("####################OnMFSignSuc2######################");
            LoginHttpAgent.Login(username, sign, time, OnLoginSuc, OnLoginFail);
        }
    }

    /// <summary>
    /// GameSession must hold the server, the account meta as uid and the token before LoadGame,
    /// whose coroutine connects with them. The cartoon is then destroyed because the login screen
    /// is being left.
    /// </summary>
    public void OnSelectSuc(string token)
    {
        string metaKey = LoginSession.Instance.AccountMeta;
        GameSession.Instance.server = mCurrServer;
        GameSession.Instance.uid = metaKey;
        GameSession.Instance.token = token;
        BuglyAgent.AddSceneData("server", mCurrServer.ID +""+ mCurrServer.Name);
        _loginState.LoadGame();
        UnityEngine.Object.DestroyImmediate(this._loginCartoon);
        this._loginCartoon = null;
    }

    /// <summary>
    /// Starts push for the account. An empty or null server list only logs and returns, leaving
    /// LoginSession without a list, so the enter button restarts login. Otherwise the default
    /// server is the first last-logged-in one or, failing that, the list's last entry. E.g. no
    /// history and servers [1, 2, 3] selects 3. An inactive account then gets an ActiveCodeUI.
    /// </summary>
    public void OnLoginSuc(string displayUserName, string account, string sessionID, List<ServerInfo> serverList, List<ServerInfo> lastLogined,bool active,string announce)
    {
        Debug.LogError("####################OnLoginSuc######################");
        MFSDKWrapper.Instance.startPush(account);
        if (serverList == null || serverList.Count == 0)
        {
            Debuger.Log(LangManager.GetMsg(LangMsgType.StateMsg, "state_581"));
            return;
        }
        LoginSession.Instance.SetData(displayUserName, account, sessionID, serverList, lastLogined,active);
        mCurrAccount = displayUserName;
        if (lastLogined != null && lastLogined.Count > 0)
        {
            mCurrServer = lastLogined[0];
        }
        else
        {
            mCurrServer = serverList[serverList.Count - 1];
        }
        ResetUI();
        Action alt = () =>
            {
                if (!active)
                {
                    ActiveCodeUI activeCode = new ActiveCodeUI();
                    activeCode.Show();
                }
            };
        alt();
    }

    /// <summary>
    /// Loads the Lua AnnounceUI module and calls its ShowAnnounce with the text and callback.
    /// </summary>
    public void ShowAnnouncement(string anouncement, Action callback)
    {
        LuaTable UIClass = XSanguoLuaEngine.Lua.doString("return require(\"script.State.StateLogin.AnnounceUI\")") as LuaTable;
        LuaFunction method = UIClass["ShowAnnounce"] as LuaFunction;
        method.vcall(new object[] { anouncement, callback });
    }

    public void OnLoginFail(string msg)
    {
        Tip.Toast(msg);
    }

    public void OnServerSelected(ServerInfo selected)
    {
        mCurrServer = selected;
        ResetUI();
    }

    public void ResetUI()
    {
        this.mLblAccount.Text = this.mCurrAccount;
        if (mCurrServer == null)
        {
            this.mLblServerArea.Text = string.Empty;
            this.mLblServerName.Text = string.Empty;
            this.mImgState.Visible = false;
        }
        else
        {
            // Pads showId below 10 with a zero, e.g. 7 gives "07" and 12 gives "12", then appends
            // a localised suffix.
            this.mLblServerArea.Text = (mCurrServer.showId < 10 ? "0" + mCurrServer.showId : string.Empty + mCurrServer.showId) + LangManager.GetMsg(LangMsgType.StateMsg, "state_582");
            this.mLblServerName.Text = mCurrServer.Name;
            GetServerStateIcon(mCurrServer.State, mImgState);
        }
    }

    /// <summary>
    /// Full, disabled and new states show images 12, 13 and 14. Any other state leaves the image's
    /// picture and visibility as they were.
    /// </summary>
    public static void GetServerStateIcon(int state, UEImageBox image)
    {
        switch ((ServerState)state)
        {
            case ServerState.FULL:
                image.SetImg(12);
                image.Visible = true;
                break;
            case ServerState.DISABLED:
                image.SetImg(13);
                image.Visible = true;
                break;
            case ServerState.NEW:
                image.SetImg(14);
                image.Visible = true;
                break;
        }
    }

    /// <summary>
    /// Detaches the success and failure callbacks and the session-clear handler, so a closed form
    /// stops receiving them.
    /// </summary>
    override protected void OnClose()
    {
        MFSDKWrapper.Instance.onLoginSuccess = null;
        MFSDKWrapper.Instance.onLoginFailed = null;
        LoginSession.Instance.OnSessionClear -= OnSessionCleared;
        base.OnClose();
    }
}
