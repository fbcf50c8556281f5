using System.Collections.Generic;
using CommonUI.Editor.UI;
using CommonUI.Node;
using SLua;

/// <summary>
/// The hero screen: a form with the stats tab and the skill tab of one hero out of the role's
/// hero list, tab buttons and a close button.
/// </summary>
public class HeroInfoUI : MFUIFormBase
{
    public const int TAB_HEROVALUE = 0;
    public const int TAB_SKILL = 1;

    public delegate void BaseClose();

    public List<HeroData> heroList;
    public HeroData hero;
    public int heroIndex;
    public UECanvas cav_nr;

    private int mTab;
    private bool isAtlas;
    private TabUIHeroValue mTabHeroValue;
    private TabUISkillPro mTabSkill;
    private BaseClose mOnClose;

    public HeroInfoUI()
    {
    }

    public HeroInfoUI(HeroData hero, byte tab)
    {
        this.hero = hero;
        this.mTab = tab;
    }

    public HeroInfoUI(HeroData hero, BaseClose onClose, bool isAtlas)
    {
        this.hero = hero;
        this.mOnClose = onClose;
        this.isAtlas = isAtlas;
    }

    public override void Init()
    {
        this.IsFullScreen = true;
        this.LoadFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi.gui.xml", true);
    }

    protected override void OnInit()
    {
        if (heroList == null)
        {
            heroList = GameDataManager.Instance.roleData.heroList;
        }
        heroIndex = heroList.IndexOf(hero);
        cav_nr = root.GetUI("cav_nr") as UECanvas;
        root.GetUI("img_zhe").Visible = false;
        (root.GetUI("btn_shuxing") as UETextButton).OnTouchClick = (DisplayNode s) =>
        {
            ShowTab(TAB_HEROVALUE);
        };
        (root.GetUI("btn_jineng") as UETextButton).OnTouchClick = (DisplayNode s) =>
        {
            ShowTab(TAB_SKILL);
        };
        (root.GetUI("btn_guanbi") as UETextButton).OnTouchClick = (DisplayNode s) =>
        {
            Close();
        };
        (root.GetUI("btn_zhaohuan") as UETextButton).OnTouchClick = (DisplayNode s) =>
        {
            Summon();
        };
    }

    /// <summary>
    /// Summons the first hero the role lacks whose souls in the bag are enough; it joins the
    /// heroes to page through.
    /// </summary>
    public void Summon()
    {
        RoleData role = GameDataManager.Instance.roleData;
        foreach (PropsItemData soul in GameDataManager.Instance.itemData.GetItemByType(PropsType.PROPS_TYPE_SOUL))
        {
            int tmp;
            HeroConfig cfg = int.TryParse(soul.propsConfig.PropValue, out tmp) ? GameConfigManager.Instance.heroConfig.QueryHeroById(tmp) : null;
            if (cfg == null || soul.itemView.num < cfg.getNeedSoulNum() || role.heroList.Exists(h => h.heroView.templateId == tmp))
            {
                continue;
            }
            HeroSession.SummonHero(tmp, (com.GardeVan.Protocol.HeroView view) =>
            {
                heroList.Add(role.AddHero(view));
                // The open tab pages through the new hero too; a screen closed meanwhile builds
                // none.
                if (!IsDispose)
                {
                    ShowTab(mTab);
                }
            });
            return;
        }
    }

    protected override void OnShow()
    {
        ShowTab(mTab);
    }

    public void Show(HeroData hero, int tab)
    {
        this.hero = hero;
        this.mTab = tab;
        Show();
    }

    /// <summary>
    /// Replaces the shown tab with a new one for the current hero. Star-up tips still flying go
    /// with the old tab's card, and so does their overlay.
    /// </summary>
    public void ShowTab(int tab)
    {
        CloseTabs();
        SetVisible("img_zhe", false);
        mTab = tab;
        if (tab == TAB_SKILL)
        {
            mTabSkill = new TabUISkillPro(hero, this, isAtlas);
            cav_nr.AddChild(mTabSkill);
        }
        else
        {
            mTabHeroValue = new TabUIHeroValue(this, hero, isAtlas);
            cav_nr.AddChild(mTabHeroValue);
        }
        RefreshBtnWakeUp();
        CheckAttendantRedDot(hero);
    }

    /// <summary>
    /// The awaken button shows for a hero at full star that is not awakened yet.
    /// </summary>
    public void RefreshBtnWakeUp()
    {
        SetVisible("btn_juexing", hero.heroView.star >= 5 && !hero.IsAwaken);
    }

    /// <summary>
    /// The red dot of the attendant button shows while the hero has an empty attendant seat and
    /// the role has a free hero to seat.
    /// </summary>
    public void CheckAttendantRedDot(HeroData hero)
    {
        int seated = hero.heroView.attendants == null ? 0 : hero.heroView.attendants.Length;
        SetVisible("img_hongdian", seated < 6 && heroList != null && heroList.Exists(h => IsFreeAttendant(hero, h)));
    }

    /// <summary>Whether h may take one of the hero's seats: another hero that sits in no seat.</summary>
    public static bool IsFreeAttendant(HeroData hero, HeroData h)
    {
        return h != hero && !GameDataManager.Instance.roleData.heroList.Exists(x =>
            x.heroView.attendants != null && System.Array.Exists(x.heroView.attendants, a => a.heroId == h.heroView.id));
    }

    private void SetVisible(string name, bool visible)
    {
        DisplayNode node = root.GetUI(name);
        if (node != null)
        {
            node.Visible = visible;
        }
    }

    private void CloseTabs()
    {
        if (mTabSkill != null)
        {
            // After a logout the role's data, which the tab listens to, is gone already.
            if (GameDataManager.Instance.roleData != null)
            {
                mTabSkill.Close();
            }
            mTabSkill.RemoveFromParent(true);
            mTabSkill = null;
        }
        if (mTabHeroValue != null)
        {
            mTabHeroValue.RemoveFromParent(true);
            mTabHeroValue = null;
        }
    }

    protected override void OnClose()
    {
        CloseTabs();
        base.OnClose();
        if (mOnClose != null)
        {
            mOnClose();
        }
    }

    public const int TAB_BIG_HERO = 0;
    public const int TAB_BIG_PRACTICE = 1;
    public const int TAB_BIG_PRACTICE_DETAIL = 2;
    public const int TAB_WAKE_UP = 3;
    public const int TAB_DESTINY_MAIN = 4;
    public const int TAB_ACCOMPANY_MAIN = 5;
    public const int TAB_DESTINY = 6;
    public const int TAB_ACCOMPANY = 7;

    public delegate void DelegateHeroCallback(HeroData hero);

    /// <summary>The big tab on show.</summary>
    public static int mCurrTab = TAB_BIG_HERO;
    /// <summary>Where the screen was opened from, for the way back.</summary>
    public static bool uiFromMedAcquire;
    public static bool uiFromTupoDanAcquire;
    public static HeroData herodataRecord;
    public bool isNeedRefreash;
    public bool opacity;
    public float startX;
    public float startY;
    public float startXCanvas;
    public float startYCanvas;
    private DelegateHeroCallback mHeroCallback;

    /// <summary>Opened from another form, on a tab; opacity is kept for the scripts.</summary>
    public HeroInfoUI(MFUIFormBase parent, HeroData hero, byte tab, bool opacity, bool isAtlas) : this(hero, tab)
    {
        parentForm = parent;
        parentUI = parent as HeroViewUI;
        this.opacity = opacity;
        this.isAtlas = isAtlas;
    }

    /// <summary>The nodes scripts reach (InitUI finds them on the layout), and the forms it came from.</summary>
    public UECanvas mTabContainer;
    public UECanvas cav_WakeUp;
    public UEImageBox btn_WakeUp_Warn;
    public HeroViewUI parentUI;
    public MFUIFormBase parentForm;

    public void ShowWithEvent(DelegateClose onClose)
    {
        eventClose += onClose;
        Show();
    }

    /// <summary>Shows; on closing, the callback gets the hero on show.</summary>
    public void ShowWithHeroCallBack(DelegateHeroCallback callback)
    {
        mHeroCallback = callback;
        eventClose += s =>
        {
            if (mHeroCallback != null)
            {
                mHeroCallback(hero);
            }
        };
        Show();
    }

    /// <summary>As Show(hero, tab), then the script goes on with the form.</summary>
    public void Show(HeroData hero, int tab, LuaFunction then)
    {
        Show(hero, tab);
        if (then != null)
        {
            then.call(this);
        }
    }

    public void InitUI()
    {
        mTabContainer = cav_nr;
        btn_WakeUp_Warn = root != null ? root.GetUI("img_hongdian") as UEImageBox : null;
        InitBigTab();
    }

    public void InitBigTab()
    {
        mCurrTab = TAB_BIG_HERO;
    }

    public void ShowBigTab(int tab)
    {
        mCurrTab = tab;
        if (tab == TAB_BIG_HERO && root != null)
        {
            ShowTab(TAB_HEROVALUE);
        }
    }

    public void ChangeBigTab(int tab)
    {
        if (tab != mCurrTab)
        {
            ShowBigTab(tab);
        }
    }

    public void ShowHelpTab()
    {
        ShowBigTab(TAB_BIG_PRACTICE_DETAIL);
    }

    public void updateYuanfenRedDot()
    {
        if (hero != null && root != null)
        {
            CheckAttendantRedDot(hero);
        }
    }

    /// <summary>Whether the hero has a free attendant seat and the role a hero to seat.</summary>
    public bool isAvailableAttendant()
    {
        int seated = hero == null || hero.heroView == null || hero.heroView.attendants == null ? 0 : hero.heroView.attendants.Length;
        return hero != null && seated < 6 && GameDataManager.Instance.roleData.heroList.Exists(h => IsFreeAttendant(hero, h));
    }

    /// <summary>Closes the forms this screen opened over itself (its tab content).</summary>
    public void CloseUICreated()
    {
        if (cav_nr != null)
        {
            cav_nr.RemoveAllChildren(true);
        }
    }

    public void logUI(MFUIFormBase form)
    {
        Debuger.Log("HeroInfoUI: " + (form != null ? form.GetType().Name : "null") + " tab " + mCurrTab);
    }

    /// <summary>Closes, and the hero list it came from too.</summary>
    public void CloseWithHeroViewUI()
    {
        HeroViewUI list = parentUI;
        Close();
        if (list != null)
        {
            list.Close();
        }
    }
}
