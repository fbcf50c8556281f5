using CommonUI.Editor.UI;
using CommonUI.Node;

/// <summary>
/// The bag's rows: a button per prop with its name and count, and the "more" button that shows
/// the next page.
/// </summary>
public class BagItemAdapter : MFUICollectionAdapter<PropsItemData>
{
    public override DisplayNode CreateItem()
    {
        UETextButton row = new UETextButton();
        row.setSize(400, 44);
        return row;
    }

    public override void ParseData(DisplayNode item, PropsItemData data, int dataIndex)
    {
        item.Name = "item_" + data.itemView.id;
        ((UETextButton)item).Text = StateBag.Name(data) + " x" + data.itemView.num;
    }

    /// <summary>
    /// The last "more" button. The paged grid asks for a new one each time its cell comes into
    /// view and only takes the old one off the list, so the old one is disposed here.
    /// </summary>
    public DisplayNode More;

    public override DisplayNode CreateMoreButton(out DisplayNode btn)
    {
        if (More != null)
        {
            More.RemoveFromParent(true);
        }
        UETextButton more = (UETextButton)CreateItem();
        more.Name = "btn_gengduo";
        more.Text = "More";
        btn = more;
        More = more;
        return more;
    }
}
