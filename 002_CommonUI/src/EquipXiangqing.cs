using CommonUI.Editor.UI;
using CommonUI.Node;
using MFUI;

/// <summary>
/// The detail panel of an equipment: its name, level, main and second properties and the hero
/// who wears it, on the UI layer until closed.
/// </summary>
public class EquipXiangqing : DisplayNode
{
    public const string LayoutFile = "/ui_edit/xml/xSanguo/wujiang/ui_zhuangbei_xiangqing.gui.xml";

    private UERoot mRoot;

    public EquipXiangqing(EquipsItemData equip, HeroData hero) : base("EquipXiangqing")
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile(LayoutFile) as UERoot;
        AddChild(mRoot);
        Bounds.width = mRoot.Width;
        Bounds.height = mRoot.Height;
        EquipConfig cfg = equip != null ? equip.equipsConfig : null;
        ((UELabel)mRoot.GetUI("lbl_mingzi")).Text = cfg != null ? cfg.Name : string.Empty;
        ((UELabel)mRoot.GetUI("lbl_dengji")).Text = equip != null && equip.equipView != null ? "Lv." + equip.equipView.level : string.Empty;
        ((UELabel)mRoot.GetUI("lbl_zhushuxing")).Text = cfg != null ? cfg.MainProp1 + " +" + cfg.Value1 : string.Empty;
        ((UELabel)mRoot.GetUI("lbl_fushuxing")).Text = cfg != null && !string.IsNullOrEmpty(cfg.SecProp1) ? cfg.SecProp1 + " +" + cfg.SecValue1 : string.Empty;
        ((UELabel)mRoot.GetUI("lbl_zhuangbeizhe")).Text = hero != null && hero.heroConfig != null ? hero.heroConfig.Name : string.Empty;
        mRoot.GetUI("btn_guanbi").OnTouchClick = (DisplayNode sender) => Close(false);
    }

    /// <summary>Puts the panel on the UI layer (smooth: with its fade, drawn the same here).</summary>
    public void Show(bool smooth)
    {
        if (Parent == null)
        {
            UIStage.Instance.UILayer.AddChild(this);
        }
        Visible = true;
    }

    public void Close(bool smooth)
    {
        if (Parent != null)
        {
            Parent.RemoveChild(this, true);
        }
    }
}
