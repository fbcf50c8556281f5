using CommonUI.Editor.UI;
using CommonUI.Node;

/// <summary>
/// A row of the hero list: the hero's head, name, level and profession, and the frame that marks
/// the picked row.
/// </summary>
public class HeroViewCell : DisplayNode
{
    public const string LayoutFile = "/ui_edit/xml/xSanguo/wujiang/ui_wujiang_liebiao_tiao.gui.xml";

    public HeroData data;
    public UECanvas cav_wujiang001;
    public UEImageBox img_xuanzhong;
    private UERoot mRoot;
    private MFUIMyHeroIcon mIcon;

    public HeroViewCell() : this(XSanguoUIEditor.Instance.CreateFromFile(LayoutFile) as UERoot)
    {
    }

    /// <summary>A row on the given copy of the row layout.</summary>
    public HeroViewCell(UERoot root) : base("HeroViewCell")
    {
        mRoot = root;
        AddChild(root);
        Bounds.width = root.Width;
        Bounds.height = root.Height;
        cav_wujiang001 = root.GetUI("cav_wujiang001") as UECanvas;
        img_xuanzhong = root.GetUI("img_xuanzhong") as UEImageBox;
        img_xuanzhong.Visible = false;
        mIcon = new MFUIMyHeroIcon();
        cav_wujiang001.AddChild(mIcon);
    }

    public float Height
    {
        get { return Bounds.height; }
    }

    public void SetData(HeroData hero)
    {
        data = hero;
        mIcon.Hero = hero;
        HeroConfig cfg = hero != null ? hero.heroConfig : null;
        ((UELabel)mRoot.GetUI("lbl_mingzi")).Text = cfg != null ? cfg.Name : string.Empty;
        ((UELabel)mRoot.GetUI("lbl_dengji")).Text = hero != null && hero.heroView != null ? "Lv." + hero.heroView.level : string.Empty;
        ((UELabel)mRoot.GetUI("lbl_zhiye")).Text = cfg != null ? getStrByProType(cfg.ProfType) : string.Empty;
    }

    /// <summary>The profession's name in the player's language.</summary>
    public static string getStrByProType(int proType)
    {
        return LangManager.GetMsg(LangMsgType.UIMsg, "pro_type_" + proType);
    }
}
