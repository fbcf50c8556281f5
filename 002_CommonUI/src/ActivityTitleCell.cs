using com.GardeVan.Protocol;
using CommonUI.Editor.UI;
using CommonUI.UI;

/// <summary>
/// A title row of the announcement list: a copy of the title template with its toggle button
/// and title label.
/// </summary>
public class ActivityTitleCell : CellNode
{
    /// <summary>The cell's own copy of the title template.</summary>
    public UICompment root;

    public UEToggleButton tbn_gganniu;
    public UELabel lbl_biaoti;

    public ActivityTitleCell(UECanvas template)
    {
        root = (UICompment)template.Clone();
        root.X = 0;
        root.Y = 0;
        setSize(template.Width, template.Height);
        AddChild(root);
        tbn_gganniu = root.GetUI("tbn_gganniu") as UEToggleButton;
        lbl_biaoti = root.GetUI("lbl_biaoti") as UELabel;
    }

    public void setData(ActivityAnnounceView activity, bool selected)
    {
        lbl_biaoti.Text = activity.firstTitle;
        tbn_gganniu.IsSelect = selected;
    }
}
