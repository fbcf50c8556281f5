/*
 * Boots the client. Awake reads the logging switch from app config and starts the UI, sound,
 * logging and SDK systems. It then shows the login background and fixes asset loading to MPQ
 * bundles. Start runs only for the first copy: it keeps the object across scenes, registers the
 * screen views and navigates to a splash, loading or initial view. Pause, enable and disable are
 * forwarded to the view manager and notice manager, and destroy disposes the loading state's file
 * system.
 */
using System.Text;
using MFUI;
using CommonAIClient;
using UnityEngine;

public class com_main : MonoBehaviour
{
	private Camera mainCamera;
	public string initState;
	public GameObject ui_loading;

	void Awake()
	{
        Util.BattleMgr.isEnableLog = ((DictParam)AppConfig.Instance).GetBool("EnableLog", Util.BattleMgr.isEnableLog);
        FileLog.IsOn = Util.BattleMgr.isEnableLog;
        Debuger.EnableLog = Util.BattleMgr.isEnableLog;

        // The test path is set only when the loader type was not already MPQ; this check must stay
        // ahead of the assignment below that forces MPQ.
        if (Util.BattleMgr.LOADER_SOURCE_TYPE != LoaderSourceType.MPQ) {
            ProjectSystem.SetTestPath();
        }

		MFUI.MFUISystem.Start (gameObject);

		XSanguoSoundManager.CreateInstance();

		CommonLang.Log.LoggerFactory.SetFactory(new UnityLogFactory());
		MFSDKWrapper.Instance.load();

        // The background comes from the Android asset helper in BgStretch.
        GameObject bg = BgStretch.CreateBackground("login_bg.png");
        bg.name = "login_bg";

        BuglyAgent.Init(null);
        // Passes the last stored login name, if any, as the user id to the agent initialized just
        // above.
        if(PlayerPrefs.HasKey("LastLoginName"))
        {
            BuglyAgent.SetUserId(PlayerPrefs.GetString("LastLoginName"));
        }

        // From here on loading uses MPQ and asset bundles under the Android streaming-assets path,
        // whatever the config said.
        Util.BattleMgr.LOADER_SOURCE_TYPE = LoaderSourceType.MPQ;
        CommonUnity3D.TalraRia.LoadUtil.TalraRiaAssetBundleLoader.SetLoadType(CommonUnity3D.TalraRia.LoadUtil.TalraRiaAssetBundleLoader.TalraRiaLoadType.ABLoad);
        CommonUnity3D.TalraRia.LoadUtil.TalraRiaABLoadAdapter.SetLoadRootPath("/StreamingAssets/Android");
	}

	// Use this for initialization
	void Start ()
	{
		//Check whether we have already initialized. If we have, it means:
		//The game object login_main has been copied over from the previous scene, no need to start the logic.
		if (ScreenViewMgr.Instance.currentView != null) {
			return;
		}

        DontDestroyOnLoad(this.gameObject);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Application.targetFrameRate = 30;

		if (mainCamera == null) {
			mainCamera = GetComponent<Camera>();
		}

		// The camera on this object becomes the shared game camera that other code reads from
		// GlobalData.
		GlobalData.Instance.gameCamera = mainCamera;

		MFSDKCallBack.GetInstance();
		InitNav();
		AsyncDispatcher.CreateInstance();
		Scheduler.CreateInstance();


	}


	void OnApplicationPause(bool pauseStatus)
	{
		ScreenViewMgr.Instance.OnAppPause(pauseStatus);
		NoticeManager.Instance.onPause(pauseStatus);
	}

	void InitNav()
	{
		ScreenViewLayer.RegViews(new ScreenViewProxy<StateSplash>("StateSplash"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateLoading>("StateLoading"));
		ScreenViewLayer.RegViews(new ScreenViewProxy<StateLogin>("StateLogin"));
		ScreenViewLayer.RegViews(new ScreenViewProxy<StateMainMenu>("StateMainMenu"));
		ScreenViewLayer.RegViews(new ScreenViewProxy<StatePvE>("StatePvE"));
		ScreenViewLayer.RegViews(new ScreenViewProxy<StatePvEDetail>("StatePvEDetail"));
		ScreenViewLayer.RegViews(new ScreenViewProxy<StateZhenfa>("StateZhenfa"));
		ScreenViewLayer.RegViews(new ScreenViewProxy<StateFormation>("StateFormation"));
		ScreenViewLayer.RegViews(new ScreenViewProxy<StateHeroView>("StateHeroView"));
		ScreenViewLayer.RegViews(new ScreenViewProxy<StateBattlePrepare>("StateBattlePrepare"));
		ScreenViewLayer.RegViews(new ScreenViewProxy<StateBag>("StateBag"));
		ScreenViewLayer.RegViews(new ScreenViewProxy<StateEquip>("StateEquip"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateBattleTroops>("StateBattleTroops"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateMainLoading>("StateMainLoading"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateGameBase>("StateGameBase"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateEmpty>("StateEmpty"));
        // StateYuanfen is registered with the StateEmpty view type under its own name.
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateEmpty>("StateYuanfen"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateShopView>("StateShopView"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateRunTime>("StateRunTime"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StatePVPBattle>("StatePVPBattle"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateStoryPVEBattle>("StateStoryPVEBattle"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateTimePVEBattle>("StateTimePVEBattle"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateBattleReplay>("StateBattleReplay"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateHeroInfo>("StateHeroInfo"));

		//Show the custom splash screen (if there is one)
        int customSplash = ((DictParam)AppConfig.Instance).GetInt("OpenCustomSplash", 0);
        // The splash is used only when OpenCustomSplash is 1, initState names no loaded view and
        // the SDK channel is neither of the two listed; otherwise the loading UI object is shown.
        if (customSplash == 1 && ScreenViewLayer.GetView(initState) == null && MFSDKWrapper.Instance.getChannel() != 5108 && MFSDKWrapper.Instance.getChannel() != 5075)
		{
			ScreenViewMgr.Instance.NavTo("StateSplash");
			return;
		}
		else
		{
            ui_loading.SetActive(true);
	        // A view that is already loaded needs no loading screen; otherwise StateLoading is
	        // shown, and hands on to initState, which is kept.
	        string state = initState;
	        if (ScreenViewLayer.GetView(initState) == null)
            {
                //如果NavTo不是loading，则对应的界面已经加载，不需要loading
                state = "StateLoading";
            }
	        ScreenViewMgr.Instance.NavTo(state);
		}
	}


	void OnEnable()
	{
		// Enabling counts as a resume, just as OnDisable counts as a pause.
		OnApplicationPause(false);
	}

	void OnDisable()
	{
		ScreenViewMgr.instance.OnAppPause(true);
		NoticeManager.Instance.onPause(true);
	}

	void OnDestroy()
	{
        //关闭文件系统
	    if (StateLoading.filesystem != null)
	    {
	        // Clearing the static after Dispose keeps a later destroy from disposing it twice.
	        StateLoading.filesystem.Dispose();
	        StateLoading.filesystem = null;
	    }
	}
}
