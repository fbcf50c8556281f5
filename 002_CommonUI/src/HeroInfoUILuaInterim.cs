using CommonUI.Editor.UI;
using SLua;

/// <summary>
/// Interim (issue 10 owns HeroInfoUI): the members the Lua wrapper binds. The big tabs (hero,
/// practice, awakening, destiny, accompany) are remembered for the scripts that draw them; the
/// hero tab shows the stats tab.
/// </summary>
public partial class HeroInfoUI
{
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

    /// <summary>Opened from another form, on a tab, dimming what is behind when opacity.</summary>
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
        return hero != null && seated < 6 && GameDataManager.Instance.roleData.heroList.Count > 1;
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
