/*
 * A popup that lists where an item can be obtained: the PvE stages that drop it and extra routes
 * read from Lua config. One constructor takes item IDs and looks the stages up itself. The other
 * takes a soldier or hero entrance along with a ready list of stages. OnInit fills the header icon
 * and count, collects the stage rows through initAcquireList and then the Lua route rows into
 * list_node, and hands the rows to the scroll pane, which pulls each one through
 * OnChildEnterBounds. Clicking a usable row closes this popup and parentUI, sets the static
 * needClose, and navigates to another screen state. OnClose disposes every row.
 */
using System;
using System.Collections.Generic;
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.UI;
using CommonUI.Gemo;
using SLua; // LuaSupport (was missing)
using GardeVanCommon;

public class HeroSoulAcquire: MFUIFormBase
{
    /// <summary>
    /// The props template ID used for the header when enterance is 0.
    /// </summary>
    public static string junlinItemName = "med3";
    private UETextButton btn_guanbi;
    private UETextButton btn_fanhui;
    private UECanvas cav_ts;
    private UEScrollPan scl_tujing;
    /// <summary>
    /// Holds the highlight image of the row touched last, so that it can be hidden when another row
    /// is touched.
    /// </summary>
    private UEImageBox lastSelectItem;
    private UEImageBox img_zhezhao1;
    private UEImageBox img_zhezhao2;
    /*
     * enterance == 0  士兵   
     * enterance == 1  武将
     * 其他  根据物品ID可以直接获取物品信息   
     * ***/
    int enterance;
    private string itemName;
    /// <summary>
    /// Holds every row root in display order: the stage rows first, then the Lua route rows. The
    /// scroll pane reads it by index, and OnClose disposes it.
    /// </summary>
    private List<CommonUI.Node.DisplayNode> list_node = new List<CommonUI.Node.DisplayNode>();
    public List<PvEStageConfig> pvEStageConfigs;
    /// <summary>
    /// Holds the stage rows; initAcquireList rebuilds it and sorts it.
    /// </summary>
    List<RowData> list_values = new List<RowData>();
    /// <summary>
    /// Receives the stage ID of each stage row, in sorted order.
    /// </summary>
    List<int> ID = new List<int>();
    PvEUI pveUI;
    MFUIFormBase parentUI;
    private UERoot rootParent;
    HeroData hero;
    int numHave;
    int numNeed;
    string itemID;
    string showItemID;
    public static bool uiFromHeroSoulAcquire;
    public static bool uiFromPillage;
    public static bool uiFromRelationEquip;
    public static bool uiFromOrangeCompound;
    public static bool uiFromGenghuanRelationEquip;
    public static bool uiFromGenghuanOrangeCompound;
    public static bool uiFromRelationActive;
    public static bool uiFromRelationListActive;
    public static HeroData herodata;
    public static EquipsItemData equip;
    public static EquipsItemData equipOrange;
    public static YuanfenBuffConfig originBuffConfig;
    public static int activeLevel;
    /// <summary>
    /// Set to true just before a row click closes the popups and navigates away.
    /// </summary>
    public static bool needClose;
    DropItemInfo mShowItem;

    string defaultTip1;
    string defaultTip2;

    UELabel lblTip1;
    UELabel lblTip2;

    /// <summary>
    /// The item entrance, with enterance fixed at 2. Stages are looked up by itemID, and the header
    /// uses the drop info of showItemID. Non-empty tip1 and tip2 replace the layout's tip texts.
    /// </summary>
    public HeroSoulAcquire(MFUIFormBase parentUI, string itemID, string showItemID,
        int numHave, int numNeed, string tip1, string tip2)
    {
        this.IsFullScreen = false;
        this.IsClickClose = true;
        this.itemID = itemID;
        this.showItemID = showItemID;
        this.pvEStageConfigs = GameConfigManager.Instance.pveConfig.GetBigStageByItemID(itemID);
        this.parentUI = parentUI;
        this.enterance = 2;
        mShowItem = PveConfigManager.Instance.GetDropItemInfo(showItemID);
        this.numHave = numHave;
        this.numNeed = numNeed;
        defaultTip1 = tip1;
        defaultTip2 = tip2;
    }

    /// <summary>
    /// The soldier (0) or hero (1) entrance. It also publishes the hero through the static
    /// herodata. showItemID stays null here, so the count label is always shown.
    /// </summary>
    public HeroSoulAcquire(MFUIFormBase parentUI, UERoot rootParent, int enterance, HeroData hero, int numHave, int numNeed, List<PvEStageConfig> pvEStageConfigs, string itemID)
    {
        this.IsFullScreen = false;
        this.IsClickClose = true;
        this.pvEStageConfigs = pvEStageConfigs;
        this.parentUI = parentUI;
        this.enterance = enterance;
        this.hero = hero;
        herodata = hero;
        this.numHave = numHave;
        this.numNeed = numNeed;
        this.itemID = itemID;
    }


    public override void Init()
    {
        this.AddOpacity();
        this.LoadFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_wuhuntujing.gui.xml", true);
    }


    protected override void OnInit()
    {
        btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
        btn_fanhui = root.GetUI("btn_fanhui") as UETextButton;
        ((CommonUI.Node.DisplayNode)btn_guanbi).OnTouchClick = OnButtonClick;
        ((CommonUI.Node.DisplayNode)btn_fanhui).OnTouchClick = OnButtonClick;
        cav_ts = root.GetUI("cav_ts") as UECanvas;
        scl_tujing = root.GetUI("scl_tujing") as UEScrollPan;
        ((CommonUI.UI.UIScrollBase)scl_tujing).EnableElasticity = true;
        img_zhezhao1 = root.GetUI("img_zhezhao1") as UEImageBox;
        img_zhezhao2 = root.GetUI("img_zhezhao2") as UEImageBox;
        lblTip1 = root.GetUI("lbl_tishi001") as UELabel;
        lblTip2 = root.GetUI("lbl_tishi002") as UELabel;

        // Null or empty tips keep the text that the layout file already has.
        if (defaultTip1 != null && defaultTip1.Length > 0)
        {
            this.lblTip1.Text = defaultTip1;
        }

        if (defaultTip2 != null && defaultTip2.Length > 0)
        {
            this.lblTip2.Text = defaultTip2;
        }
        UELabel lbl_wuhunming = root.GetUI("lbl_wuhunming") as UELabel;
        UEImageBox img_tb8888kuang = root.GetUI("img_tb8888kuang") as UEImageBox;
        MFUIIcon88 icon88 = new MFUIIcon88();
        // Selects the header: entrance 0 uses junlinItemName and the state_476 name. Entrance 1
        // builds the template ID "s" plus the hero config ID, so ID 105 gives "s105". Any other
        // value uses mShowItem with its quality color.
        if (enterance == 0)
        {
            itemName = HeroSoulAcquire.junlinItemName;
            lbl_wuhunming.Text = LangManager.GetMsg(LangMsgType.common, "state_476");
            PropsItemData pid = new PropsItemData();
            pid.propsConfig = GameConfigManager.Instance.propsConfig.GetPropsTemplateByTemplateId(itemName);
            icon88.SetItem(pid);
        }
        else if (enterance == 1)
        {
            itemName = "s" + hero.heroConfig.ID;
            lbl_wuhunming.Text = hero.heroConfig.Name + LangManager.GetMsg(LangMsgType.common, "state_477");
            PropsItemData pid = new PropsItemData();
            pid.propsConfig = GameConfigManager.Instance.propsConfig.GetPropsTemplateByTemplateId(itemName);
            icon88.SetItem(pid);
        }
        else
        {
            lbl_wuhunming.Text = mShowItem.name;
            lbl_wuhunming.SetTextColor(QualityMapConfigManager.Instance.GetQualityColorRGBA(mShowItem.quality));
            icon88.SetItem(mShowItem);
        }
        icon88.X = -2;
        icon88.Y = -2;
        // The frame is emptied before the new icon is added, so exactly one icon sits in it.
        img_tb8888kuang.RemoveAllChildren(false);
        img_tb8888kuang.AddChild(icon88);
        UELabel lbl_shuliang = root.GetUI("lbl_shuliang") as UELabel;
        // The count is hidden only when both IDs are present and equal.
        if (itemID != null && showItemID != null && itemID.Equals(showItemID))
        {
            lbl_shuliang.Visible = false;
        }
        else
        {
            // For example, numHave 12 and numNeed 30 give "(12/30)". A hero with numNeed 0 shows
            // the hero_full_star message in place of the 0.
            string hasAmount = "(" + numHave + "/" + numNeed + ")";
            if (enterance == 1 && numNeed == 0)
            {
                hasAmount = "(" + numHave + "/" + LangManager.GetMsg(LangMsgType.hero, "hero_full_star") + ")";
            }
            lbl_shuliang.Text = hasAmount;
        }
        if (pvEStageConfigs !=null)
        {
            string[] numInfo = new string[pvEStageConfigs.Count];
            bool[] isOpen = new bool[pvEStageConfigs.Count];
            // numInfo and isOpen are filled index by index alongside pvEStageConfigs. An open
            // stage gets "(challengeTime/maxTime)", and a closed stage gets an empty string. An
            // exception is logged and the loop moves on to the next stage.
            for (int i = 0; i < pvEStageConfigs.Count; i++)
            {
                isOpen[i] = (bool)GameDataManager.Instance.pveData.IsStageOpen(pvEStageConfigs[i].DiffType, pvEStageConfigs[i].ID);
                if (isOpen[i])
                {
                    try
                    {
                        var stageView = GameDataManager.Instance.pveData.GetStageView(pvEStageConfigs[i].DiffType, pvEStageConfigs[i].ID);
                        if (stageView == null)
                        {
                            // Without a stage view, the Lua default fills both sides. A default of
                            // 5 gives "(5/5)".
                            object times = XSanguoLuaEngine.Lua.doString("return GetDefaultPvEChalengeTimes()");
                            numInfo[i] = "(" + times + "/" + times + ")";
                        }
                        else
                        {
                            numInfo[i] = "(" + stageView.smallView.challengeTime + "/" + stageView.smallView.maxTime + ")";
                        }
                    }
                    catch (Exception e)
                    {
                        Debuger.LogError(e);
                    }
                }
                else
                {
                    numInfo[i] = string.Empty;
                }
            }
            initAcquireList(numInfo, isOpen);
        }
        if (!string.IsNullOrEmpty(itemID))
        {
            DropItemInfo dropItem = PveConfigManager.Instance.GetDropItemInfo(itemID);
            // Extra routes are added only when the item is a props item of the soul type.
            if (dropItem != null && dropItem.ItemType == ItemType.ITEM_TYPE_PROPS && dropItem.PropsType == PropsType.PROPS_TYPE_SOUL)
            {
                SLua.LuaTable outputFilterAry = LuaSupport.CallLuaClassMethod("script.Config.CommonConfig",
                    "GetSouOutputFilter", itemID) as SLua.LuaTable;
                SLua.LuaTable t = null;
                //有获取配置表 ，没有使用全量获取
                if (null != outputFilterAry && outputFilterAry.length > 0)
                {
                    // Only the GainWay of the first filter entry selects the config.
                    t = LuaSupport.CallLuaClassMethod("script.Config.AcquireMedConfig",
                    "GetConfigByType", ((SLua.LuaTable)outputFilterAry[1])["GainWay"] + "") as SLua.LuaTable;
                }
                else
                {
                    t = LuaSupport.CallLuaClassMethod("script.Config.AcquireMedConfig","GetAllConfig", 1) as SLua.LuaTable;
                }

                // Lua tables start at 1, so the loop runs from 1 to length inclusive. Only entries
                // whose type is 3 become rows.
                for (int i = 1, length = t.length; i <= length; ++i)
                {
                    SLua.LuaTable value = t[i] as SLua.LuaTable;
                    int group = int.Parse(value["type"] + "");
                    if (group == 3)
                    {
                        UERoot cell_root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_huodegongxun002.gui.xml") as UERoot;
                        UELabel lbl_iconName = cell_root.GetUI("lb_rwname") as UELabel;
                        lbl_iconName.Text = value["name"] + "";
                        UELabel lbl_rwms = cell_root.GetUI("lbl_rwms") as UELabel;
                        lbl_rwms.Text = value["Tips"] + "";
                        UECanvas img_icon = cell_root.GetUI("cav_rwtbdi") as UECanvas;
                        img_icon.Layout.SetImage(LoaderUtils.LoadImage("/icons/function/", value["ID"] + "")
                            , CommonUI.Layout.UILayoutStyle.Style.Border, 8, null);
                        UETextButton btn_goTo = cell_root.GetUI("btn_qianwang") as UETextButton;
                        UECanvas img_kuang = cell_root.GetUI("cav_rwlb") as UECanvas;
                        // value is declared inside the loop body, so each button captures its own
                        // entry. The popups close before Goto navigates to the entry's GoTo field.
                        btn_goTo.OnTouchClick = delegate (DisplayNode s)
                        {
                            needClose = true;
                            if (parentUI != null)
                            {
                                parentUI.Close();
                            }
                            Close();
                            this.Goto(value["GoTo"] + "");
                        };
                        list_node.Add(cell_root);
                    }
                }
            }
        }
        // With rows, the tip canvas is hidden and the pane is shown. The row provider is
        // registered before Initialize, which receives the row count. Without rows, the pane and
        // both zhezhao images are hidden and the tip canvas is shown.
        if (list_node.Count > 0)
        {
            cav_ts.Visible = false;
            scl_tujing.Visible = true;
            scl_tujing.OnChildEnterBounds += OnChildEnterBounds;
            scl_tujing.Initialize(440, 105f, list_node.Count, 1);
        }
        else
        {
            scl_tujing.Visible = false;
            img_zhezhao1.Visible = false;
            img_zhezhao2.Visible = false;
            cav_ts.Visible = true;
        }
    }

    /// <summary>
    /// One stage row. chapterId is filled from the stage config's ID, not from its ChapterID.
    /// </summary>
    public struct RowData
    {
        public string title;
        public string info;
        public string numberStr;
        public string pngNmae;
        public Constants.PvEDifficultyType diff;
        public int chapterId;
        public bool isOpen;
    }


    /// <summary>
    /// Puts open stages before closed ones, then orders by ascending chapterId. For example, open
    /// 12, closed 3 and open 7 sort as 7, 12, 3.
    /// </summary>
    private class StageComparer: IComparer<RowData>
    {
        public StageComparer()
        {
        }

        public int Compare(RowData a, RowData b)
        {
            if (a.isOpen && !b.isOpen)
            {
                return -1;
            }

            if (b.isOpen && !a.isOpen)
            {
                return 1;
            }

            return a.chapterId - b.chapterId;
        }
    }

    /// <summary>
    /// Clears the grid and list_values, then pairs each stage config with numInfo and isOpen by
    /// index. Both arrays must match pvEStageConfigs in length and order. The sort runs after this
    /// pairing, so each row keeps its own data, and one row root per sorted row is appended to
    /// list_node.
    /// </summary>
    void initAcquireList(string[] numInfo, bool[] isOpen)
    {
        (scl_tujing as UIScrollPan).ClearGrid(false);
        list_values.Clear();

        for (int i = 0; i < pvEStageConfigs.Count; i++)
        {
            RowData rowData;
            rowData = new RowData();
            rowData.title = string.Empty;
            rowData.numberStr = string.Empty;
            rowData.info = pvEStageConfigs[i].Name;
            rowData.pngNmae = pvEStageConfigs[i].StagePNG;
            // The chapter supplies the scene name used as the title and the difficulty.
            PvEChapterConfig chapter = GameConfigManager.Instance.pveConfig.GetPvEChapter(pvEStageConfigs[i].ChapterID);
            rowData.title = chapter.SceneName;
            rowData.diff = (Constants.PvEDifficultyType)chapter.Diff;
            rowData.chapterId = pvEStageConfigs[i].ID;
            rowData.numberStr = numInfo[i];
            rowData.isOpen = isOpen[i];
            list_values.Add(rowData);
        }

        list_values.Sort(new StageComparer());

        foreach (var v in list_values)
        {
            {
                UERoot root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_wuhuntujing_tujing001.gui.xml") as UERoot;
                UELabel lbl_zhongguanming = root.GetUI("lbl_zhongguanming") as UELabel;
                lbl_zhongguanming.Text = v.info;
                UELabel lbl_nandu = root.GetUI("lbl_nandu") as UELabel;
                lbl_nandu.Text = getDiffStr(v.diff);
                UELabel lbl_tujing = root.GetUI("lbl_tujing") as UELabel;
                lbl_tujing.Text = v.title;
                ID.Add(v.chapterId);
                UELabel lbl_cishu = root.GetUI("lbl_cishu") as UELabel;
                // A closed stage shows the state_478 message in a fixed color, in place of its
                // count.
                if (!v.isOpen)
                {
                    lbl_cishu.Text = LangManager.GetMsg(LangMsgType.common, "state_478");
                    lbl_cishu.SetTextColor(0xFF0000ff);
                }
                else
                {
                    lbl_cishu.Text = v.numberStr;
                }
                UEImageBox imagekuang = root.GetUI("img_kuang") as UEImageBox;
                // A clone of the frame, placed at 0,0 inside the frame, carries the stage image.
                // It is added only when the image loads.
                UEImageBox image = imagekuang.Clone() as UEImageBox;
                image.X = 0;
                image.Y = 0;
                CommonUI.Display.Image img = LoaderUtils.LoadImage("/icons/guanka/StagePNG/", v.pngNmae);
                if(img != null)
                {
                    image.Layout.SetImage(img, CommonUI.Layout.UILayoutStyle.Style.Border, 8, null);
                    imagekuang.AddChild(image);
                }
                int chapterId = v.chapterId;
                UECanvas cav_tujing = root.GetUI("cav_tujing") as UECanvas;
                cav_tujing.EnableChildren = false;
                cav_tujing.OnTouchClick = delegate (DisplayNode s)
                {
                    MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
                    // Checks whether the stage is open by comparing the label text with the
                    // state_478 message. A closed stage only shows a toast.
                    if (!lbl_cishu.Text.Equals(LangManager.GetMsg(LangMsgType.common, "state_478")))
                    {
                        needClose = true;
                        if (parentUI != null)
                        {
                            parentUI.Close();
                        }
                        Close();
                        GameDataManager.Instance.pveData.GoToStage(chapterId);
                        // From a battle or replay state, navigation passes through StateMainMenu
                        // before StatePvE.
                        if (ScreenViewMgr.Instance.currentState != null)
                        {
                            if ("StateBattleTroops".Equals(ScreenViewMgr.Instance.currentState) ||
                            "StatePVPBattle".Equals(ScreenViewMgr.Instance.currentState) ||
                            "StateStoryPVEBattle".Equals(ScreenViewMgr.Instance.currentState) ||
                            "StateTimePVEBattle".Equals(ScreenViewMgr.Instance.currentState) ||
                            "StateBattleReplay".Equals(ScreenViewMgr.Instance.currentState))
                            {
                                ScreenViewMgr.Instance.NavTo("StateMainMenu");
                            }
                        }
                        ScreenViewMgr.Instance.NavTo("StatePvE");
                    }
                    else
                    {
                        Tip.Toast(LangManager.GetMsg(LangMsgType.common, "state_478"));
                    }
                };

                // Touch begin moves the highlight: the previous row's highlight is hidden and this
                // row's is shown and remembered.
                cav_tujing.OnTouchBegin = delegate (DisplayNode s)
                {
                    if (lastSelectItem != null)
                    {
                        lastSelectItem.Visible = false;
                    }
                    UEImageBox xuanzhong = root.GetUI("img_xuanzhongkuang") as UEImageBox;
                    xuanzhong.Visible = true;
                    lastSelectItem = xuanzhong;
                };
                list_node.Add(root);
            }
        }
    }

    /// <summary>
    /// gy is the row index into list_node; gx is not used. Indexes past the end return null.
    /// </summary>
    private DisplayNode OnChildEnterBounds(int gx, int gy)
    {
        if (gy < list_node.Count)
        {
            return list_node[gy];
        }
        return null;
    }

    /// <summary>
    /// Always navigates to StateMainMenu first and then to the target. Some targets set Lua
    /// DataManager fields first so that the next screen opens on a given tab or event. Any other
    /// name is used directly as the state name.
    /// </summary>
    void Goto(string target)
    {
        ScreenViewMgr.Instance.NavTo("StateMainMenu");
        if (target == "Jingjichang")
        {
            XSanguoLuaEngine.Lua.doString("DataManager.pvp.currTabIndex = [[2]]");
            ScreenViewMgr.Instance.NavTo("StatePvP");
        }
        else if (target == "Shangren")
        {
            ScreenViewMgr.Instance.NavTo("StateShop");
        }
        else if (target == "Shangcheng")
        {
            ScreenViewMgr.Instance.NavTo("StateMall");
        }
        else if (target == "Beifa")
        {
            XSanguoLuaEngine.Lua.doString("DataManager.northBattle.currTabIndex = [[2]]");
            ScreenViewMgr.Instance.NavTo("StateNorthBattle");
        }
        else if (target == "Shikongzhanyi")
        {
            ScreenViewMgr.Instance.NavTo("StateTimePvE");
        }
        else if (target == "Chuzheng")
        {
            ScreenViewMgr.Instance.NavTo("StatePvE");
        }
        else if (target == "jubaopen")
        {
            XSanguoLuaEngine.Lua.doString("DataManager.events.eventId = [[23]]");
            XSanguoLuaEngine.Lua.doString("DataManager.events.noticeJump = [[true]]");
            ScreenViewMgr.Instance.NavTo("StateEvents");
        }
        else if (target == "qiandao")
        {
            ScreenViewMgr.Instance.NavTo("StateSign");
        }
        else if (target == "StateHeroRecall")
        {
            ScreenViewMgr.Instance.NavTo("StateHeroRecall");
        }
        else if (target == "StateGenAdmire")
        {
            ScreenViewMgr.Instance.NavTo("StateGenAdmire");
        }
        else if (target == "StateRecruit")
        {
            ScreenViewMgr.Instance.NavTo("StateRecruit");
        }
        else
        {
            ScreenViewMgr.Instance.NavTo(target);
        }
    }

    /// <summary>
    /// Both the close and back buttons simply close the popup.
    /// </summary>
    void OnButtonClick(DisplayNode s)
    {
        if (s == btn_guanbi || s == btn_fanhui)
        {
            this.Close();
        }
    }


    /// <summary>
    /// Runs base.OnClose first, then disposes each row and clears its slot; the list keeps its
    /// count.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        if (list_node != null)
        {
            for(int i = 0; i < list_node.Count; ++i)
            {
                list_node[i].Dispose();
                list_node[i] = null;
            }
        }
    }

    /// <summary>
    /// Starts from the pve_diff_0 text, which covers DIFF_NORMAL and any unlisted value; elite and
    /// hero replace it.
    /// </summary>
    public static string getDiffStr(Constants.PvEDifficultyType diff)
    {
        string diffStr = LangManager.GetMsg(LangMsgType.pve, "pve_diff_0");
        switch (diff)
        {
            case Constants.PvEDifficultyType.DIFF_NORMAL:
                break;
            case Constants.PvEDifficultyType.DIFF_ELITE:
                diffStr = LangManager.GetMsg(LangMsgType.pve, "pve_diff_1");
                break;
            case Constants.PvEDifficultyType.DIFF_HERO:
                diffStr = LangManager.GetMsg(LangMsgType.pve, "pve_diff_2");
                break;
        }
        return diffStr;
    }
}
