using System.Collections.Generic;
using CommonUI.Editor.UI;
using CommonUI.Node;
using SLua;

/// <summary>
/// The formation screen: five tabs (line-up, formation bonus, lead, partners, links), the chosen
/// line-up and its bonus. Whoever opened it hears of the line-up when it closes.
/// </summary>
public class ZhenfaUI : MFUIFormBase
{
    public const string LayoutFile = "/ui_edit/xml/xSanguo/wujiang/ui_zhenfa.gui.xml";
    public const int TAB_BUZHEN = 1;
    public const int TAB_ZHENFA = 2;
    public const int TAB_ZHUGONGJI = 3;
    public const int TAB_HUOBAN = 4;
    public const int TAB_LIANZHEN = 5;

    /// <summary>Gets the heroes of the chosen line-up.</summary>
    public delegate void DelegateHeroCallback(List<HeroData> heroes);

    public UECanvas mTabContainer;
    public int CurrFormationTabIndex = TAB_BUZHEN;
    public Formation CurrSelectedFormation;
    public FormationBuffItem CurrSelectedFormationBuff;
    private LuaFunction mSaveCallback;
    private DelegateHeroCallback mHeroCallback;

    public ZhenfaUI()
    {
        LoadFromFile(LayoutFile);
        mTabContainer = (UECanvas)root.GetUI("cav_tab");
        for (int i = TAB_BUZHEN; i <= TAB_LIANZHEN; i++)
        {
            int tab = i;
            mTabContainer.GetUI("tbn_tab" + i).OnTouchClick = (DisplayNode sender) => ShowTab(tab);
        }
        root.GetUI("btn_fanhui").OnTouchClick = (DisplayNode sender) => Close(false);
    }

    /// <summary>Takes the default line-up and its bonus from the player's data.</summary>
    public override void Init()
    {
        base.Init();
        FormationData data = GameDataManager.Instance.formationData;
        CurrSelectedFormation = data != null ? data.GetDefaultFormation() : null;
        CurrSelectedFormationBuff = CurrSelectedFormation != null ? CurrSelectedFormation.currFormationBuff : null;
        Refresh();
    }

    public override void Show()
    {
        Init();
        ShowTab(CurrFormationTabIndex);
        base.Show();
    }

    /// <summary>Opens the screen; on closing, the callback gets the line-up.</summary>
    public void ShowWithSaveable(LuaFunction callback)
    {
        mSaveCallback = callback;
        Show();
    }

    public void ShowUI(int index)
    {
        CurrFormationTabIndex = index;
        Show();
    }

    public void ShowWithCallback(DelegateHeroCallback dele, int index)
    {
        mHeroCallback = dele;
        ShowUI(index);
    }

    public void HideBackground()
    {
        root.GetUI("img_beijing").Visible = false;
    }

    public void ShowBackground()
    {
        root.GetUI("img_beijing").Visible = true;
    }

    public void ShowTab(int index)
    {
        CurrFormationTabIndex = index;
        for (int i = TAB_BUZHEN; i <= TAB_LIANZHEN; i++)
        {
            ((UEToggleButton)mTabContainer.GetUI("tbn_tab" + i)).IsChecked = i == index;
        }
    }

    /// <summary>The heroes of the chosen line-up, in position order.</summary>
    public List<HeroData> SelectedHeroes()
    {
        List<HeroData> heroes = new List<HeroData>();
        if (CurrSelectedFormation == null)
        {
            return heroes;
        }
        foreach (com.GardeVan.Protocol.FormationPosView pos in CurrSelectedFormation.PosInfo.Values)
        {
            HeroData hero = GameDataManager.Instance.roleData.GetHeroByID(pos.heroId);
            if (hero != null)
            {
                heroes.Add(hero);
            }
        }
        return heroes;
    }

    private void Refresh()
    {
        List<string> names = new List<string>();
        foreach (HeroData hero in SelectedHeroes())
        {
            names.Add(hero.heroConfig != null ? hero.heroConfig.Name : hero.heroView.id);
        }
        ((UELabel)root.GetUI("lbl_zhenrong")).Text = string.Join(", ", names);
        ((UELabel)root.GetUI("lbl_zhenfa")).Text = CurrSelectedFormationBuff != null && CurrSelectedFormationBuff.config != null ? CurrSelectedFormationBuff.config.Name : string.Empty;
    }

    protected override void OnClose()
    {
        base.OnClose();
        if (mSaveCallback != null)
        {
            mSaveCallback.call(CurrSelectedFormation);
        }
        if (mHeroCallback != null)
        {
            mHeroCallback(SelectedHeroes());
        }
    }
}
