using CommonUI.Editor.UI;
using CommonUI.Node;
using com.GardeVan.Protocol;

/// <summary>
/// The bag screen; registered at boot, opened from the main city. It lists the props the session
/// loaded, the equips' count and the ingots; a picked prop shows its info, and its buttons sell or
/// use the typed count of it (a chest is opened, its drops going into their bags). The counts
/// follow the server's pushes; a refused sale shows the server's reason.
/// </summary>
public class StateBag : ScreenView
{
    public const string LayoutFile = "/ui_edit/xml/xSanguo/beibao/ui_beibao.gui.xml";

    private UERoot mRoot;
    private ItemData mItems;
    private RoleData mRole;
    private PropsItemData mItem;

    public override void OnEnter()
    {
        mItems = GameDataManager.Instance.itemData;
        mRole = GameDataManager.Instance.roleData;
        mRoot = XSanguoUIEditor.Instance.CreateFromFile(LayoutFile) as UERoot;
        ((UETextButton)mRoot.GetUI("btn_chushou")).OnTouchClick += OnClickSell;
        ((UETextButton)mRoot.GetUI("btn_shiyong")).OnTouchClick += OnClickUse;
        ((UETextButton)mRoot.GetUI("btn_guanbi")).OnTouchClick += (DisplayNode sender) => ScreenViewMgr.Instance.NavTo("StateMainMenu");
        mItems.itemChanged += OnItemChanged;
        mRole.OnGoldChange += Refresh;
        MFUI.UIStage.Instance.HUDLayerAddChild(mRoot);
        Refresh();
    }

    public override void OnExit()
    {
        mItems.itemChanged -= OnItemChanged;
        mRole.OnGoldChange -= Refresh;
        mRoot.RemoveFromParent();
        mRoot = null;
        mItem = null;
    }

    private void OnItemChanged(PropsItemData item)
    {
        Refresh();
    }

    /// <summary>The rows, counts and the picked prop's info, as the bags hold them now.</summary>
    private void Refresh()
    {
        UECanvas list = (UECanvas)mRoot.GetUI("cav_liebiao");
        list.RemoveAllChildren();
        for (int i = 0; i < mItems.items.Count; i++)
        {
            PropsItemData item = mItems.items[i];
            UETextButton row = new UETextButton();
            row.Name = "item_" + item.itemView.id;
            row.Text = Name(item) + " x" + item.itemView.num;
            row.Y = i * 50;
            row.setSize(400, 44);
            row.OnTouchClick = (DisplayNode sender) =>
            {
                mItem = item;
                ((UELabel)mRoot.GetUI("lbl_tishi")).Text = string.Empty;
                Refresh();
            };
            list.AddChild(row);
        }
        EquipData equips = GameDataManager.Instance.equipData;
        ((UELabel)mRoot.GetUI("lbl_zhuangbei")).Text = "Equips " + (equips != null && equips.items != null ? equips.items.Count : 0);
        ((UELabel)mRoot.GetUI("lbl_yuanbao")).Text = "Ingots " + mRole.roleView.yuanbao;
        if (mItem != null && !mItems.items.Contains(mItem))
        {
            mItem = null;
        }
        ((UELabel)mRoot.GetUI("lbl_mingzi")).Text = mItem != null ? Name(mItem) : string.Empty;
        ((UETextBoxHtml)mRoot.GetUI("tbh_neirong")).Text = mItem != null && mItem.propsConfig != null ? mItem.propsConfig.Desc : string.Empty;
        ((UELabel)mRoot.GetUI("lbl_shuliang")).Text = mItem != null ? "Owned " + mItem.itemView.num : string.Empty;
        ((UETextButton)mRoot.GetUI("btn_shiyong")).Text = mItems.HasCanOpenChest(mItem) ? "Open" : "Use";
    }

    private static string Name(PropsItemData item)
    {
        return item.propsConfig != null ? item.propsConfig.Name : item.itemView.templateId;
    }

    /// <summary>The typed count, 1 when none is typed.</summary>
    private int Count()
    {
        int count;
        return int.TryParse(((UETextInput)mRoot.GetUI("tbx_shuliang")).Text, out count) ? count : 1;
    }

    private void Tip(string text)
    {
        if (mRoot != null)
        {
            ((UELabel)mRoot.GetUI("lbl_tishi")).Text = text;
        }
    }

    private void OnClickSell(DisplayNode sender)
    {
        if (mItem == null)
        {
            return;
        }
        string name = Name(mItem);
        int count = Count();
        ItemSession.sale(mItem.itemView.id, count, () => Tip("Sold " + name + " x" + count), (Ice.Exception ex) => Tip(ex.Message));
    }

    private void OnClickUse(DisplayNode sender)
    {
        if (mItem == null)
        {
            return;
        }
        string name = Name(mItem);
        int count = Count();
        if (mItems.HasCanOpenChest(mItem))
        {
            ItemSession.useChestItem(mItem.itemView.id, count, (ItemView[] drops) =>
            {
                DropUtils.ParseDropItems(drops);
                Tip("Opened " + name + " x" + count);
                if (mRoot != null)
                {
                    Refresh();
                }
            });
        }
        else
        {
            ItemSession.useItem(mItem.itemView.id, count, string.Empty, () => Tip("Used " + name + " x" + count));
        }
    }
}
