using System.Collections.Generic;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Node;
using SLua;

/// <summary>
/// The formation screen: five tabs (line-up, formation bonus, lead, partners, links), the chosen
/// line-up and its bonus. Whoever opened it hears of the line-up when it closes. On the line-up
/// tab the heroes stand on the 3x3 grid (cells cav_pos0 to cav_pos8, as Formation3DManager
/// numbers them); a hero dragged onto another cell moves there, off the grid it leaves the line-up.
/// </summary>
public class ZhenfaUI : MFUIFormBase, MFUIIDrop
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
    private List<DisplayNode> mCells = new List<DisplayNode>();
    private int mDragFrom = -1;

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
        for (int i = 0; i < Formation.FirstHelpPos; i++)
        {
            int pos = i;
            DisplayNode cell = root.GetUI("cav_pos" + i);
            cell.OnTouchBegin = (DisplayNode sender) => BeginDrag(pos);
            mCells.Add(cell);
        }
    }

    /// <summary>Takes the default line-up and its bonus from the player's data.</summary>
    public override void Init()
    {
        base.Init();
        FormationData data = GameDataManager.Instance.formationData;
        CurrSelectedFormation = data != null ? data.GetDefaultFormation() : null;
        CurrSelectedFormationBuff = CurrSelectedFormation != null ? CurrSelectedFormation.currFormationBuff : null;
        Formation3DManager.Instance.ShowFormation();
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
        root.GetUI("cav_buzhen").Visible = index == TAB_BUZHEN;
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

    /// <summary>
    /// The line-up as FormationDetail gives it (its heroes on their cells, the fight value) and
    /// the bonus item with its level, experience and the money for the next level.
    /// </summary>
    private void Refresh()
    {
        for (int i = 0; i < mCells.Count; i++)
        {
            ((UELabel)root.GetUI("lbl_pos" + i)).Text = string.Empty;
        }
        UECanvas zhanli = (UECanvas)root.GetUI("cav_zhanli");
        zhanli.RemoveAllChildren(true);
        List<string> names = new List<string>();
        if (CurrSelectedFormation != null)
        {
            FormationDetail detail = GameDataManager.Instance.formationData.GetMyFormationDetail(CurrSelectedFormation);
            foreach (HeroData hero in detail.formationHeroList)
            {
                string name = hero.heroConfig != null ? hero.heroConfig.Name : hero.heroView.id;
                names.Add(name);
                ((UELabel)root.GetUI("lbl_pos" + CurrSelectedFormation.GetFormationPosByHeroID(hero.heroView.id).index)).Text = name;
            }
            // The fight value in image digits.
            new MFUIImageNum().Show(zhanli, detail.roleFightVal);
        }
        ((UELabel)root.GetUI("lbl_zhenrong")).Text = string.Join(", ", names);
        FormationBuffItem buff = CurrSelectedFormationBuff;
        bool hasBuff = buff != null && buff.config != null && buff.info != null;
        ((UELabel)root.GetUI("lbl_zhenfa")).Text = hasBuff ? buff.config.Name : string.Empty;
        ((UELabel)root.GetUI("lbl_dengji")).Text = hasBuff ? "Lv." + buff.info.level : string.Empty;
        ((UELabel)root.GetUI("lbl_jingyan")).Text = hasBuff ? buff.info.exp + "/" + buff.GetNextLvNeedExp() : string.Empty;
        ((UELabel)root.GetUI("lbl_jinqian")).Text = hasBuff ? buff.GetNextLvNeedMoney().ToString() : string.Empty;
    }

    // A press on a cell with a hero drags a copy of its name.
    private void BeginDrag(int pos)
    {
        if (Formation3DManager.Instance.Heros.ContainsKey(Formation3DManager.Instance.ScenePos2HeroPos(pos)))
        {
            mDragFrom = pos;
            MFUIDropManager.GetInstance().BeginDrop(this, root.GetUI("lbl_pos" + pos));
        }
    }

    public DisplayNode GetStage()
    {
        return root;
    }

    public List<DisplayNode> GetGridList()
    {
        return mCells;
    }

    public Rectangle2D GetBounds()
    {
        return new Rectangle2D(0, 0, root.Width, root.Height);
    }

    /// <summary>
    /// The dragged hero is released on a cell (or off the grid): Formation3DManager moves it.
    /// </summary>
    public void ChildDrop(DisplayNode target, Point2D mousePos)
    {
        Formation3DManager.Instance.OnFormationPosMouseDown(mDragFrom);
        Formation3DManager.Instance.OnFormationPosMouseUp(target != null ? mCells.IndexOf(target) : -1);
        mDragFrom = -1;
        Refresh();
    }

    protected override void OnClose()
    {
        base.OnClose();
        Formation3DManager.Instance.HideFormation();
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
