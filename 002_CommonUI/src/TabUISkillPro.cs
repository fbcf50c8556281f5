/*
 * Builds the skill tab of a hero screen from an editor layout, showing one hero's card, stats and
 * skill list, and the shared skill-point counter with its recovery countdown. Construction loads
 * the layout and shows the hero, then asks the server for the skill-point settings and the
 * player's skill-point state, caches both in GameDataManager's role data, and fills the counter
 * once they arrive. Update ticks the countdown once per elapsed second and adds a point each time
 * it reaches zero, until the cap. When a parent HeroInfoUI with a hero list is given, arrow
 * buttons step through that list, and ShowHero rebuilds every per-hero widget. The role-data
 * handlers attached in Init stay attached until Close is called.
 */
using System;
using System.Collections.Generic;
using CommonUI;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Editor;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.UI;
using UnityEngine;
using com.GardeVan.Protocol;
using SLua; // LuaSupport (was missing)

public class TabUISkillPro : DisplayNode
{
	/// <summary>
	/// Root of the layout loaded from the editor file; Init looks up every other widget field from
	/// it by name.
	/// </summary>
	public UERoot mRoot;

    private UELabel lblSkillPoint;
    private UELabel lblCDTime;

	private UEImageBox mNavLastPage;
	private UEImageBox mNavNextPage;

	private UELabel lblName;
	private UECanvas cardContainer;
    private UELabel lblFight;
    private UEGauge guageExp;
    private UECanvas cavExp;
    private UETextBox tbxHeroDesc;
    private UETextBox tbxHeroSay;
    private UETextBox txtSoloDesc;
    private UECanvas cavSoloSkill;
    private MFUIHeroCard card;
    public UEScrollPan mListContainer;
    public UECanvas mListCav;
    /// <summary>
    /// Row height per skill; the scroll content height is this times the skill count.
    /// </summary>
    private const int SKILL_LIST_HEIGHT = 100;
    private UETextButton btnBuy;
    private UETextButton btn_help;
    private UECanvas cav_beijing;

    /// <summary>
    /// Hero currently shown; ShowHero replaces it when navigating.
    /// </summary>
    private HeroData mHero;

    /// <summary>
    /// Skill-point state copied from role data by UpdateUIFromServer and then advanced locally by
    /// the countdown.
    /// </summary>
    private int mMaxSkillPoint;
    private int mSkillPoint;
    /// <summary>
    /// Seconds left until the next point; a negative value stops the countdown and hides its label.
    /// </summary>
    private int mCDTimeSecs;
    /// <summary>
    /// Seconds per point; the server value replaces it, and 60 applies only until that arrives.
    /// </summary>
    private int mCDMaxTimeSecs = 60;

    /// <summary>
    /// Accumulated frame time and the total at the last tick, which Update uses to tick once per
    /// second.
    /// </summary>
    private float lastDeltaTime;
    private float totalDeltaTime;

    /// <summary>
    /// Null until the server skill view is loaded; ShowBuyDialog does nothing while it is null.
    /// </summary>
    public HeroSkillData mHeroSkillPoint = null;

    private MFUIVList<SkillConfig> mUISkillList;

    /// <summary>
    /// Set for the atlas view, where it hides the countdown, disables buying, skips the guide, and
    /// is passed to the skill item adapter.
    /// </summary>
    private bool isAtlas;

	/// <summary>
	/// This constructor leaves ParentUI null: the tab shows this hero alone, without navigation.
	/// </summary>
	public TabUISkillPro (HeroData hero) : base(string.Empty)
	{
        this.mHero = hero;

		Init ();

        ReqSkillGlobalView();
	}

    public TabUISkillPro(HeroData hero, HeroInfoUI parentUI, bool isAtlas)
        : base(string.Empty)
    {
        this.mHero = hero;
        // ParentUI and isAtlas are set before Init because Init and the ShowHero call inside it
        // read both.
        this.ParentUI = parentUI;
        this.isAtlas = isAtlas;

        Init();

        ReqSkillGlobalView();

        // The guide step runs only outside the atlas and dereferences ParentUI, so this path
        // expects a non-null parent.
        if (GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL") && !this.isAtlas)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_hero_add_skill", this.ParentUI.root, this.ParentUI.root);
        }
    }

    public HeroInfoUI ParentUI
    {
        get;
        set;
    }

    public void ReqSkillGlobalView()
    {
        // The point settings are fetched once and cached in role data; later tabs reuse them and
        // go straight to the skill view.
        if (GameDataManager.Instance.roleData.skillPointConfig == null)
        {
            HeroSession.getSkillPointInterval((int val) =>
            {

                VipConfig vipConfig = VipConfig.GetVipConfig(GameDataManager.Instance.roleData.roleView.vip);
				GameDataManager.Instance.roleData.skillPointConfig = new HeroSkillPointConfig();
				GameDataManager.Instance.roleData.skillPointConfig.cdSeconds = val;
				// The point cap comes from the player's VIP level, while the recovery interval
				// comes from the server.
				GameDataManager.Instance.roleData.skillPointConfig.maxPoint = vipConfig.SkillLimit;

                // Chained inside the callback so the skill view is requested only once the
                // settings exist, since UpdateUIFromServer reads them.
                ReqHeroSkillView();
            });
        }
        else {
            ReqHeroSkillView();
        }
    }

    private void ReqHeroSkillView()
    {
        // The first load asks the server, and later loads refresh the cached data locally; either
        // way a new HeroSkillData wrapper replaces the old one.
        if (GameDataManager.Instance.roleData.skillData == null)
        {
            HeroSession.getHeroSkillView((HeroSkillPointView view) =>
            {
                GameDataManager.Instance.roleData.InitSkillData(view);

                mHeroSkillPoint = new HeroSkillData(GameDataManager.Instance.roleData.skillData);
                
                UpdateUIFromServer();
            });
        }
        else {
            GameDataManager.Instance.roleData.RefreshSkillData();

            mHeroSkillPoint = new HeroSkillData(GameDataManager.Instance.roleData.skillData);

            UpdateUIFromServer();
        }
    }

    /// <summary>
    /// Requires skillPointConfig and mHeroSkillPoint to be set, as ReqHeroSkillView ensures; copies
    /// the counter and countdown, then rebuilds the skill list for the shown hero.
    /// </summary>
    public void UpdateUIFromServer()
    {
        mMaxSkillPoint = GameDataManager.Instance.roleData.skillPointConfig.maxPoint;
        mCDMaxTimeSecs = GameDataManager.Instance.roleData.skillPointConfig.cdSeconds;

        mSkillPoint = this.mHeroSkillPoint.SkillPoint;
        mCDTimeSecs = this.mHeroSkillPoint.LeftTimeSecsNow;

        lblSkillPoint.Text = mSkillPoint + string.Empty;
        // UpdateCDTime does more than redraw: each call also counts down one second.
        UpdateCDTime();

        if (mUISkillList != null)
        {
            mUISkillList.ResetData(this.mHero.heroConfig.SkillParsed);
        }
    }

    /// <summary>
    /// Same as UpdateUIFromServer, but the skill list widgets are left as they are.
    /// </summary>
    public void UpdateUIFromServerNoRefresh()
    {
        mMaxSkillPoint = GameDataManager.Instance.roleData.skillPointConfig.maxPoint;
        mCDMaxTimeSecs = GameDataManager.Instance.roleData.skillPointConfig.cdSeconds;

        mSkillPoint = this.mHeroSkillPoint.SkillPoint;
        mCDTimeSecs = this.mHeroSkillPoint.LeftTimeSecsNow;

        lblSkillPoint.Text = mSkillPoint + string.Empty;
        UpdateCDTime();
    }

    /// <summary>
    /// Sets the counter without touching the countdown, with the same effect as the SkillPoint
    /// setter.
    /// </summary>
    public void UpdateSkillPoint(int skillPoint)
    {
        this.mSkillPoint = skillPoint;
        lblSkillPoint.Text = mSkillPoint + string.Empty;
    }

    private int GetCurrHeroIndex()
    {
        // Without a parent there is no list.
        if (ParentUI == null || ParentUI.heroList == null || ParentUI.heroList.Count <= 0)
        {
            return -1;
        }

        int index = -1;

        // Heroes are matched by config ID and the first match wins; no match leaves -1.
        for (int i = 0; i < ParentUI.heroList.Count; i++)
        {
            if (this.mHero.heroConfig.ID == ParentUI.heroList[i].heroConfig.ID)
            {
                index = i;
                break;
            }
        }

        return index;
    }

	private void UpdateNav()
	{
        int index = GetCurrHeroIndex();

        // Both arrows hide when there is no parent, fewer than two heroes, or the hero is not in
        // the list; only past this point is the parent's wake-up button refreshed.
        if (mHero == null || ParentUI == null || ParentUI.heroList == null || ParentUI.heroList.Count <= 1 || index == -1)
		{
			mNavLastPage.Visible = false;
			mNavNextPage.Visible = false;
			return;
		}

        // With three heroes, index 0 shows only the right arrow, index 2 only the left, and index
        // 1 both.
        if (index == 0)
		{
			mNavLastPage.Visible = false;
			mNavNextPage.Visible = true;
        }
        else if (index >= ParentUI.heroList.Count - 1)
		{
			mNavLastPage.Visible = true;
			mNavNextPage.Visible = false;
		}
		else
		{
			mNavLastPage.Visible = true;
			mNavNextPage.Visible = true;
        }

        ParentUI.RefreshBtnWakeUp();
    }

    private void NavLeft()
    {
        // The sound plays even when there is no earlier hero to move to.
        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");

        if (ParentUI == null || ParentUI.heroList == null)
        {
            return;
        }

        int index = GetCurrHeroIndex();

        // Index 0 has no earlier hero, and -1 means the hero is not in the list.
        if (index <= 0)
        {
            return;
        }

        HeroData hero = ParentUI.heroList[index - 1];

        ShowHero(hero);
    }

    private void NavRight()
    {
        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");

        if (ParentUI == null || ParentUI.heroList == null)
        {
            return;
        }

        int index = GetCurrHeroIndex();

        // Stops at the last hero and also when the hero is not in the list.
        if (index < 0 || index >= ParentUI.heroList.Count - 1)
        {
            return;
        }

        HeroData hero = ParentUI.heroList[index + 1];

        ShowHero(hero);
    }

	private void ShowHero(HeroData hero)
	{
        // mHero is replaced first because the index lookup, UpdateNav and every widget update
        // below read it.
        this.mHero = hero;
        // A tab made without a parent has no parent to update.
        if (ParentUI != null)
        {
            ParentUI.CheckAttendantRedDot(hero);
            this.ParentUI.hero = hero;
            ParentUI.heroIndex = GetCurrHeroIndex();
        }

		UpdateNav ();

        SoloSkillConfig soloSkillConfig = SoloSkillConfig.GetSoloSkillConfig(this.mHero.heroConfig.SoloSkill);
        // A hero whose solo skill has no config falls back to config 0; if that is missing too,
        // the description keeps its old text.
        if (soloSkillConfig == null)
        {
            soloSkillConfig = SoloSkillConfig.GetSoloSkillConfig(0);
        }
        
        if (soloSkillConfig != null)
        {
            this.txtSoloDesc.Text = "(" + soloSkillConfig.Des1 + ")";
            txtSoloDesc.SetTextColor(Constants.COLOR_BROWN);
        }

        // Shared by the three touch handlers so the release handlers remove the tip the press
        // handler created; each ShowHero replaces the handlers, which read mHero at touch time.
        ExpTip tip = null;

        cavExp.OnTouchBegin = (DisplayNode node)
        =>
        {
            string tempStr = LangManager.GetMsg(LangMsgType.ErrorMsg, "hero_skill_6");
            string tempStr2 = string.Format(tempStr, mHero.heroView.exp, mHero.heroView.levelupExp);

            tip = new ExpTip(mHero, cavExp.Width, cavExp.Height);

            tip.X = cardContainer.X;
            // The tip sits at the container's left edge, with its bottom on the container's
            // bottom, because it is as tall as the touch area.
            tip.Y = cardContainer.Y + cardContainer.Height - cavExp.Height;

            cardContainer.Parent.AddChild(tip);
        };

        cavExp.OnTouchOut = (DisplayNode node) =>
        {
            if (tip != null)
            {
                tip.RemoveFromParent(true);
            }
        };

        cavExp.OnTouchEnd = (DisplayNode node) =>
        {
            if (tip != null)
            {
                tip.RemoveFromParent(true);
            }
        };

        // The old card is removed so that switching heroes never stacks cards in the container.
        if (card != null)
        {
            card.RemoveFromParent(true);
            card = null;
        }

        card = new MFUIHeroCard(mHero);
        card.SetAllExpectedSize(cardContainer.Width, cardContainer.Height);
        cardContainer.AddChild(card);

        lblFight.Text = mHero.heroView.compositeCombat + string.Empty;
        guageExp.Text = "Lv." + mHero.heroView.level;
        // For example, 150 exp toward a 100 threshold gives 1.5, which is clamped to a full gauge.
        float percent = (float)mHero.heroView.exp / (float)mHero.heroView.levelupExp;

        if (percent > 1)
        {
            percent = 1;
        }

        guageExp.Percent = percent;
        tbxHeroDesc.Text = string.Empty + mHero.heroConfig.Depict;
		tbxHeroDesc.SetTextColor (Constants.COLOR_BROWN);

		tbxHeroSay.Text = string.Empty + mHero.heroConfig.Joke;
		tbxHeroSay.SetTextColor (Constants.COLOR_GREEN);

        lblName.Text = mHero.heroView.name;

        lblName.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(mHero.heroView.qColor));

        // Before server data arrives mSkillPoint is 0, so the counter shows 0 and the countdown
        // label stays blank until UpdateUIFromServer runs.
        lblSkillPoint.Text = mSkillPoint > 0 ? mSkillPoint + string.Empty : "0";
        lblCDTime.Text = string.Empty;

        this.mListContainer.StopScroll();
        this.mListContainer.ClearGrid(true);
        // Content height follows the new hero's skill count; 5 skills give 500.
        this.mListContainer.Initialize(mListContainer.Width, SKILL_LIST_HEIGHT * this.mHero.heroConfig.SkillParsed.Count, 1, this.mHero.heroConfig.SkillParsed.Count);

        // More than four skills start the view 100 units, one row, down; four or fewer start at
        // the top.
        if (this.mHero.heroConfig.SkillParsed.Count > 4)
        {
            this.mListContainer.ShowTo(new Point2D(0, 100), true);
        }
        else {
            this.mListContainer.ShowTo(new Point2D(0, 0), true);
        }


        mUISkillList.ResetData(this.mHero.heroConfig.SkillParsed);

        // Runs last so that, for solo heroes, the solo description overwrites the text set on the
        // same box above.
        ShowSoloInfo(hero);
	}

    public void Init()
    {
        // Any exception during setup is only logged, which can leave later widgets unassigned.
        try
        {

            mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_jineng.gui.xml") as UERoot;

            mRoot.X = 0;
            mRoot.Y = 0;

            AddChild(mRoot);

            mNavLastPage = mRoot.GetUI("img_shangyige") as UEImageBox;
            mNavNextPage = mRoot.GetUI("img_xiayige") as UEImageBox;
            int tempP = 0;

            mNavLastPage.Enable = true;
            mNavNextPage.Enable = true;

            // Each arrow gets a one-second eased move of 12 units: the left arrow moves right and
            // the right arrow moves left.
            MoveRoundAction action1 = new MoveRoundAction();
            action1.Duration = 1.0f;
            tempP = 12;
            action1.TargetX = mNavLastPage.X + tempP;
            action1.TargetY = mNavLastPage.Y;
            action1.TransitionsType = CommonUI.Action.MoveRoundAction.ELEMENT_TRANSITION_ROUND.EASE_IN_OUT;
            mNavLastPage.AddAction(action1);

            MoveRoundAction action2 = new MoveRoundAction();
            action2.Duration = 1.0f;
            tempP = 12;
            action2.TargetX = mNavNextPage.X - tempP;
            action2.TargetY = mNavNextPage.Y;
            action2.TransitionsType = CommonUI.Action.MoveRoundAction.ELEMENT_TRANSITION_ROUND.EASE_IN_OUT;
            mNavNextPage.AddAction(action2);

            mNavLastPage.OnTouchClick = (DisplayNode node) =>
            {
                NavLeft();
            };

            mNavNextPage.OnTouchClick = (DisplayNode node) =>
            {
                NavRight();
            };

            lblName = mRoot.GetUI("lbl_wujiangmingzi") as UELabel;
            cardContainer = mRoot.GetUI ("cav_wujiangkapai") as UECanvas;

            lblFight = mRoot.GetUI("lbl_zhanlizhi") as UELabel;
            guageExp = mRoot.GetUI("gag_exp2") as UEGauge;
            cavExp = mRoot.GetUI("cav_chumoquyu") as UECanvas;
            tbxHeroDesc = mRoot.GetUI("tbx_wjjs1") as UETextBox;
            tbxHeroSay = mRoot.GetUI("tbx_wjjs2") as UETextBox;
            
            txtSoloDesc = mRoot.GetUI("tbx_shuoming") as UETextBox;
            lblSkillPoint = mRoot.GetUI("lbl_jjdszhi") as UELabel;
            lblSkillPoint.Text = string.Empty;
            lblCDTime = mRoot.GetUI("lbl_cdtime") as UELabel;
            txtSoloDesc.Text = string.Empty;
            cavSoloSkill = mRoot.GetUI("cav_chumoquyu1") as UECanvas;

            mListContainer = mRoot.GetUI("scl_jineng4") as UEScrollPan;
            mListCav = mRoot.GetUI("cav_jineng4") as UECanvas;
            // This canvas is hidden and passes touches through.
            mListCav.TouchPassHere = true;
            mListCav.Visible = false;

            this.mListContainer.EnableScrollH = false;
            this.mListContainer.EnableScrollV = true;
            this.mListContainer.EnableElasticity = false;

            // Sized here for the first hero; ShowHero sizes it again for each hero shown.
            mListContainer.Initialize(mListContainer.Width, SKILL_LIST_HEIGHT * this.mHero.heroConfig.SkillParsed.Count, 1, this.mHero.heroConfig.SkillParsed.Count);

            btnBuy = mRoot.GetUI("btn_goumai") as UETextButton;
            btnBuy.OnTouchClick = (DisplayNode node) =>
            {
                ShowBuyDialog();
            };

            cav_beijing = mRoot.GetUI("cav_beijing") as UECanvas;
            btn_help = mRoot.GetUI("btn_help") as UETextButton; 

            this.mUISkillList = new MFUIVList<SkillConfig>();
            this.mUISkillList.ItemPaddingY = 0;

            List<SkillConfig> datas = new List<SkillConfig>();
            // The list starts empty and receives the hero's skills from ResetData in ShowHero; the
            // adapter gets this tab and the atlas flag.
            mUISkillList.Init(datas, new MFUISkillItemAdapter(this, this.isAtlas), mListContainer);

            if (this.mHero.heroConfig.SkillParsed.Count > 4)
            {
                this.mListContainer.ShowTo(new Point2D(0, 100), true);
            }
            else
            {
                this.mListContainer.ShowTo(new Point2D(0, 0), true);
            }

            // These handlers stay attached to role data until Close removes them.
            GameDataManager.Instance.roleData.OnCurrentHeroChange += OnCurrentHeroChange;
            GameDataManager.Instance.roleData.OnGoldChange += OnGoldChange;

            // ShowHero must run after all the lookups above because it writes to those widgets.
            ShowHero(mHero);

            if (this.isAtlas)
            {
                // Both flags are set on the button to switch it off in the atlas.
                this.btnBuy.Enable = false;
                this.btnBuy.Disable = true;
            }
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }

    public void Close()
    {
        GameDataManager.Instance.roleData.OnCurrentHeroChange -= OnCurrentHeroChange;
        GameDataManager.Instance.roleData.OnGoldChange -= OnGoldChange;
    }

    void OnCurrentHeroChange(HeroView view)
    {
        // Only a change for the shown hero updates the combat value; changes for other heroes are
        // ignored.
        if (view.id.Equals(this.mHero.heroView.id))
        {
            this.lblFight.Text = string.Empty + view.compositeCombat;
            return;
        }
    }

    void OnGoldChange()
    {
        if (this.mHero != null)
        {
            // Each skill item is asked to redraw its gold after a gold change.
            RefreshSkillItems();
        }
    }

    public void ShowSoloInfo(HeroData hero)
    {
        // A solo hero shows the five extra labels, its two stat values, the solo description and
        // the help button; other heroes hide them.
        if (hero.heroConfig.IsSolo == 1)
        {
            ((UELabel)mRoot.GetUI("lbl_nengli01")).Visible = true;
            ((UELabel)mRoot.GetUI("lbl_nengli02")).Visible = true;
            ((UELabel)mRoot.GetUI("lbl_nengli03")).Visible = true;
            ((UELabel)mRoot.GetUI("lbl_nengli04")).Visible = true;
            ((UELabel)mRoot.GetUI("lbl_texing")).Visible = true;

            ((CommonUI.UI.UILabel)mRoot.GetUI("lbl_nengli02")).Text = hero.heroConfig.Valor.ToString();
            ((CommonUI.UI.UILabel)mRoot.GetUI("lbl_nengli04")).Text = hero.heroConfig.Sober.ToString();
            ((CommonUI.UI.UITextBox)mRoot.GetUI("tbx_shuoming")).Text = hero.heroConfig.SoloDesc.ToString();

            btn_help.Visible = true;
            // The handler is assigned rather than added, so repeated hero switches leave a single
            // handler.
            btn_help.OnTouchClick = (DisplayNode s) => {
                LuaSupport.CallLuaClassMethod("script.common.HelpInfoUI", "Show", "/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi_tongyong.gui.xml,HeroSkill");
            };
        }
        else
        {
            ((UELabel)mRoot.GetUI("lbl_nengli01")).Visible = false;
            ((UELabel)mRoot.GetUI("lbl_nengli02")).Visible = false;
            ((UELabel)mRoot.GetUI("lbl_nengli03")).Visible = false;
            ((UELabel)mRoot.GetUI("lbl_nengli04")).Visible = false;
            ((UELabel)mRoot.GetUI("lbl_texing")).Visible = false;

            btn_help.Visible = false;
        }
    }

    public void ShowBuyDialog()
    {
        if (this.mHeroSkillPoint == null)
        {
            return;
        }

        // The next purchase's config is keyed by purchases so far plus one, so after two buys the
        // third entry is used; with no config the purchase stops silently.
        SkillBuyConfig skillBuyConfig = SkillBuyConfig.GetSkillBuyConfig(this.mHeroSkillPoint.AlreadyBuyCount + 1);
        if (skillBuyConfig == null)
        {
            return;
        }

        // A full counter cannot be topped up.
        if (this.mSkillPoint >= this.mMaxSkillPoint)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.ErrorMsg, "hero_skill_5"));
            return;
        }

        VipConfig vipConfig = VipConfig.GetVipConfig(GameDataManager.Instance.roleData.roleView.vip);
        // At the VIP purchase limit, or with no VIP config, the player is offered a jump to the
        // VIP screen instead of a purchase.
        if (vipConfig == null || this.mHeroSkillPoint.AlreadyBuyCount >= vipConfig.SkillNum)
        {
            string tip1 = LangManager.GetMsg(LangMsgType.PveTip, "pve_tip_41");
            string tip2 = LangManager.GetMsg(LangMsgType.PveTip, "pve_tip_42");

            ComfirmPop.Popup(tip1, tip2, (bool ok) =>
            {
                if (ok)
                {
                    ScreenViewMgr.Instance.NavTo("StateMainMenu");
                    XSanguoLuaEngine.Lua.doString("DataManager.vip.changeToVip = true");
                    LuaSupport.CallLuaClassMethod("script.State.StateVIP.VipUI", "ShowNoneState");
                }
            }, false, false, LangManager.GetMsg(LangMsgType.PveTip, "pve_tip_43"), LangManager.GetMsg(LangMsgType.PveTip, "pve_tip_44"));
            return;
        }

        HeroSkillConfirmUI hsc = new HeroSkillConfirmUI(
            skillBuyConfig.Getskillnum,
            skillBuyConfig.Spendingot,
            this.mHeroSkillPoint.AlreadyBuyCount, vipConfig.SkillNum);
        hsc.comfirmHandler = (bool ok) =>
        {
            if (ok)
            {
                // The count rises before the request is sent; the skill view fetched afterwards
                // replaces this data.
                mHeroSkillPoint.AlreadyBuyCount++;
                HeroSession.buyHeroSkillPoint(() =>
                {
                    Tip.Toast(LangManager.GetMsg(LangMsgType.ErrorMsg, "hero_skill_4"));

                    // After a purchase the skill view is fetched again, so the counter, countdown
                    // and list match the server.
                    HeroSession.getHeroSkillView((view) =>
                    {
                        GameDataManager.Instance.roleData.InitSkillData(view);

                        mHeroSkillPoint = new HeroSkillData(GameDataManager.Instance.roleData.skillData);

                        UpdateUIFromServer();
                    });
                });
            }
        };

        hsc.Show();
    }

    public HeroData CurrHero
    {
        get
        {
            return this.mHero;
        }
    }

    protected override void Update(float delatTime)
    {
        base.Update(delatTime);
        // Time accumulates only while points are below the cap and the countdown runs; both totals
        // keep their values during a pause.
        if (mSkillPoint < mMaxSkillPoint && mCDTimeSecs >= 0)
        {
            totalDeltaTime += delatTime;
            // With 0.4 s frames the totals are 0.4, 0.8 and 1.2; one tick fires at 1.2, and the
            // next needs 2.2.
            if (totalDeltaTime - lastDeltaTime >= 1)
            {
                lastDeltaTime = totalDeltaTime;
                UpdateCDTime();
            }
        }
    }

    private void UpdateCDTime()
    {
        // In the atlas, or with a negative countdown, the label is hidden and nothing counts down.
        if (mCDTimeSecs < 0 || this.isAtlas)
        {
            lblCDTime.Visible = false;
            return;
        }

        if (mSkillPoint >= mMaxSkillPoint)
        {
            lblCDTime.Visible = false;
            return;
        }

        // One call counts as one second.
        mCDTimeSecs--;

        // Reaching zero adds a point through the SkillPoint setter, which also redraws the
        // counter, and restarts the countdown from mCDMaxTimeSecs.
        if (mCDTimeSecs <= 0)
        {
            mSkillPoint++;
            SkillPoint = mSkillPoint;

            if (mSkillPoint >= mMaxSkillPoint)
            {
                lblCDTime.Visible = false;
                // Moving the tick base to now at the cap makes the next recovery start a full
                // second after points drop below it.
                lastDeltaTime = totalDeltaTime;
                mCDTimeSecs = mCDMaxTimeSecs;
                return;
            }

            mCDTimeSecs = mCDMaxTimeSecs;
        }

        lblCDTime.Visible = true;
        lblCDTime.Text = FormatCDTime();
    }

    public void RefreshSkillItems()
    {
        // Only children that are MFUISkillItem are updated; a null child list does nothing.
        List<DisplayNode> childs = this.mUISkillList.GetAllChildren();
        if (childs != null)
        {
            foreach (DisplayNode i in childs)
            {
                MFUISkillItem skillItem = i as MFUISkillItem;
                if (skillItem != null)
                {
                    skillItem.UpdateGold();
                }
            }
        }
    }

    private string FormatCDTime()
    {
        if (mCDTimeSecs > 0)
        {
            // Minutes and seconds are padded to two digits, so 125 seconds gives 02:05; zero or
            // less gives an empty string.
            return string.Format("{0}:{1}", (mCDTimeSecs / 60).ToString("d2"), (mCDTimeSecs % 60).ToString("d2"));
        }
        return string.Empty;
    }


    public int SkillPoint
    {
        get
        {
            return this.mSkillPoint;
        }

        set
        {
            this.mSkillPoint = value;
            this.lblSkillPoint.Text = value + string.Empty;
        }
    }

    public int CurrCDTime
    {
        get
        {
            return this.mCDTimeSecs;
        }
        // Setting the countdown redraws it through UpdateCDTime, which also takes one second off,
        // so setting 30 shows 29.
        set
        {
            this.mCDTimeSecs = value;
            UpdateCDTime();
        }
    }

    public HeroData Hero
    {
        get
        {
            return this.mHero;
        }
    }
}
