using System.Collections.Generic;
using CommonUI.Editor.UI;
using CommonUI.Node;
using SLua;

/// <summary>
/// The hero list: a row per hero of the player (those a filter lets through), with the heroes and
/// hero-info tabs. Opened to pick a hero, a tapped row goes to the caller and the list closes; a
/// row's hero icon held down shows the hero's tip.
/// </summary>
public class HeroViewUI : MFUIFormBase
{
    public const string LayoutFile = "/ui_edit/xml/xSanguo/wujiang/ui_wujiang_liebiao.gui.xml";
    public const byte STATE_HEROVIEW = 0;
    public const byte STATE_HEROINFO = 1;
    /// <summary>Money back per hero level when a hero is recalled.</summary>
    public const int RecallMoneyPerLevel = 100;

    public delegate void DelegateHeroSelect(HeroData hero);
    public delegate bool DelegateHeroFilter(HeroData hero);
    public delegate bool DelegateHeroSelectWithJudge(HeroData hero);

    public byte state = STATE_HEROVIEW;
    public bool hero_equip_more_guided;
    private DelegateHeroSelect mSelect;
    private DelegateHeroSelectWithJudge mSelectJudge;
    private DelegateHeroFilter mFilter;
    private readonly List<HeroViewCell> mCells = new List<HeroViewCell>();

    public HeroViewUI()
    {
        LoadFromFile(LayoutFile);
        ((UETextButton)root.GetUI("btn_fanhui")).OnTouchClick = (DisplayNode sender) => Close(false);
        root.GetUI("tbn_wujiang").OnTouchClick = (DisplayNode sender) => ShowTab(STATE_HEROVIEW);
        root.GetUI("tbn_xinxi").OnTouchClick = (DisplayNode sender) => ShowTab(STATE_HEROINFO);
    }

    /// <summary>Fills the list with the player's heroes that pass the filter.</summary>
    public override void Init()
    {
        base.Init();
        UECanvas list = (UECanvas)root.GetUI("cav_liebiao");
        list.RemoveAllChildren(true);
        mCells.Clear();
        float y = 0;
        foreach (HeroData hero in GameDataManager.Instance.roleData.heroList)
        {
            if (mFilter != null && !mFilter(hero))
            {
                continue;
            }
            HeroViewCell cell = new HeroViewCell();
            cell.SetData(hero);
            cell.Y = y;
            y += cell.Height;
            cell.Enable = true;
            cell.OnTouchClick = (DisplayNode sender) => Pick(cell);
            // Held down, a row's hero icon shows the hero's tip until the finger lifts or leaves.
            cell.cav_wujiang001.OnTouchBegin = (DisplayNode sender) => new MFUIHeroTip(hero.heroConfig != null ? hero.heroConfig.Depict : string.Empty).Show(cell.cav_wujiang001);
            list.AddChild(cell);
            mCells.Add(cell);
        }
    }

    /// <summary>Shows the list to pick a hero; the list is the same for every mode.</summary>
    public void ShowSelect(int mode, DelegateHeroSelect select, DelegateHeroFilter filter)
    {
        mSelect = select;
        mSelectJudge = null;
        mFilter = filter;
        Init();
        Show();
    }

    /// <summary>As ShowSelect; the list closes only when the callback accepts the hero.</summary>
    public void ShowSelectWithJudge(int mode, DelegateHeroSelectWithJudge select, DelegateHeroFilter filter)
    {
        mSelect = null;
        mSelectJudge = select;
        mFilter = filter;
        Init();
        Show();
    }

    public void ShowTab(byte tab)
    {
        state = tab;
        ((UEToggleButton)root.GetUI("tbn_wujiang")).IsChecked = tab == STATE_HEROVIEW;
        ((UEToggleButton)root.GetUI("tbn_xinxi")).IsChecked = tab == STATE_HEROINFO;
    }

    /// <summary>Shows the tab, then lets the script go on with this form.</summary>
    public void ShowTabInLua(byte tab, LuaFunction then)
    {
        ShowTab(tab);
        if (then != null)
        {
            then.call(this);
        }
    }

    public bool isHasAttendant(HeroData hero)
    {
        return hero != null && hero.heroView != null && hero.heroView.attendants != null && hero.heroView.attendants.Length > 0;
    }

    public int getRecallMoney(HeroData hero)
    {
        return hero != null && hero.heroView != null ? hero.heroView.level * RecallMoneyPerLevel : 0;
    }

    public void logUI(MFUIFormBase form)
    {
        Debuger.Log("HeroViewUI: " + (form != null ? form.GetType().Name + " " + form.formState : "null"));
    }

    private void Pick(HeroViewCell cell)
    {
        foreach (HeroViewCell c in mCells)
        {
            c.img_xuanzhong.Visible = c == cell;
        }
        if (mSelect != null)
        {
            Close(false);
            mSelect(cell.data);
        }
        else if (mSelectJudge != null && mSelectJudge(cell.data))
        {
            Close(false);
        }
    }
}
