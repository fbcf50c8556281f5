using System.Collections.Generic;
using CommonUI.Editor.UI;
using CommonUI.Node;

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

    public TabUIHeroValue HeroValueTab
    {
        get { return mTabHeroValue; }
    }

    public TabUISkillPro SkillTab
    {
        get { return mTabSkill; }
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
    /// Replaces the shown tab with a new one for the current hero.
    /// </summary>
    public void ShowTab(int tab)
    {
        CloseTabs();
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
        SetVisible("img_hongdian", seated < 6 && heroList != null && heroList.Count > 1);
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
}
