/*
 * Loads its layout from a GUI file, keeps the icon and frame images and sizes itself to the
 * layout. Both SetItem overloads reduce their input to an icon name and a quality number and pass
 * them to Show, which loads the picture and the frame for that quality.
 */
using CommonUI.Editor.UI;
using CommonUI.Layout;
using CommonUI.Node;

/// <summary>
/// An 88x88 item icon: the item's picture in the frame of its quality colour.
/// </summary>
public class MFUIIcon88 : DisplayNode
{
    private UERoot mRoot;
    private UEImageBox mImgIcon;
    private UEImageBox mImgFrame;

    public MFUIIcon88() : base("MFUIIcon88")
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_tubiao8888.gui.xml") as UERoot;
        mImgIcon = mRoot.GetUI("img_tb8888") as UEImageBox;
        mImgFrame = mRoot.GetUI("img_kuang8888") as UEImageBox;
        AddChild(mRoot);
        // The node takes the loaded layout's size, so parents lay it out at the file's dimensions.
        Bounds.width = mRoot.Width;
        Bounds.height = mRoot.Height;
    }

    /// <summary>
    /// Shows a prop; a prop without a config shows an empty grey frame.
    /// </summary>
    public void SetItem(PropsItemData item)
    {
        if (item == null || item.propsConfig == null)
        {
            Show(null, 0);
            return;
        }
        Show(item.propsConfig.Icon, item.propsConfig.ColorId);
    }

    public void SetItem(DropItemInfo item)
    {
        if (item == null)
        {
            Show(null, 0);
            return;
        }
        Show(item.icon, item.quality);
    }

    private void Show(string icon, int quality)
    {
        CommonUI.Display.Image img = string.IsNullOrEmpty(icon) ? null : LoaderUtils.LoadImage("/icons/item/", icon);
        // A missing name or a failed load hides the icon image instead of leaving an earlier
        // picture visible.
        mImgIcon.Visible = img != null;
        if (img != null)
        {
            mImgIcon.Layout.SetImage(img, UILayoutStyle.Style.Fill, 8, null);
        }
        string frame = QualityMapConfigManager.Instance.GetQualityColorName(quality);
        // No frame name or a failed load leaves the frame showing whatever image it had before.
        CommonUI.Display.Image frameImg = frame == null ? null : LoaderUtils.LoadImage("/common/", frame);
        if (frameImg != null)
        {
            mImgFrame.Layout.SetImage(frameImg, UILayoutStyle.Style.Scale9Grid, 8, null);
        }
    }
}
