using CommonUI.Editor.UI;
using CommonUI.Node;

/// <summary>
/// The tip over a hero's exp gauge while it is touched: the hero's exp and the exp of the next
/// level, on a box the size of the gauge area.
/// </summary>
public class ExpTip : DisplayNode
{
    public ExpTip(HeroData hero, float width, float height) : base("ExpTip")
    {
        UECanvas box = new UECanvas();
        box.Name = "cav_exptip";
        box.setSize(width, height);
        AddChild(box);
        UELabel label = new UELabel();
        label.Name = "lbl_exptip";
        label.setSize(width, height);
        label.Text = LangManager.GetMsg(LangMsgType.ErrorMsg, "hero_skill_8", hero.heroView.exp, hero.heroView.levelupExp);
        box.AddChild(label);
        Bounds.width = width;
        Bounds.height = height;
    }
}
