using System.Collections.Generic;
using CommonUI.Editor.UI;
using CommonUI.Node;
using com.GardeVan.Protocol;

/// <summary>
/// The bag screen; registered at boot, opened from the main city. It lists the props the session
/// loaded, the equips' count and the ingots; a picked prop shows its info, and its buttons sell or
/// use the typed count of it (a chest is opened, its drops going into their bags). The counts
/// follow the server's pushes; a refused sale shows the server's reason. The rows are a paged grid,
/// PageSize props at a time, whose "more" button shows the next page.
/// </summary>
public class StateBag : ScreenView
{
    public const string LayoutFile = "/ui_edit/xml/xSanguo/beibao/ui_beibao.gui.xml";
    public const int PageSize = 4;

    private UERoot mRoot;
    private ItemData mItems;
    private RoleData mRole;
    private PropsItemData mItem;
    private MFUIVPageGrid<PropsItemData> mGrid;
    private BagItemAdapter mAdapter;
    private int mShown;

    public override void OnEnter()
    {
        mItems = GameDataManager.Instance.itemData;
        mRole = GameDataManager.Instance.roleData;
        mRoot = XSanguoUIEditor.Instance.CreateFromFile(LayoutFile) as UERoot;
        ((UETextButton)mRoot.GetUI("btn_chushou")).OnTouchClick += OnClickSell;
        ((UETextButton)mRoot.GetUI("btn_shiyong")).OnTouchClick += OnClickUse;
        ((UETextButton)mRoot.GetUI("btn_guanbi")).OnTouchClick += (DisplayNode sender) => ScreenViewMgr.Instance.NavTo("StateMainMenu");
        mItems.itemChanged += OnItemChanged;
        mRole.OnGoldChange += OnGoldChange;
        mShown = PageSize;
        mGrid = new MFUIVPageGrid<PropsItemData>();
        mGrid.OnItemClick = (DisplayNode node, PropsItemData item, int index) =>
        {
            mItem = item;
            ((UELabel)mRoot.GetUI("lbl_tishi")).Text = string.Empty;
            Refresh();
        };
        mGrid.OnMoreButtonClick = () =>
        {
            mShown += PageSize;
            Refresh();
        };
        mAdapter = new BagItemAdapter();
        mGrid.Init(new List<PropsItemData>(), mAdapter, mRoot.GetUI("scl_liebiao"));
        MFUI.UIStage.Instance.HUDLayerAddChild(mRoot);
        Refresh();
    }

    public override void OnExit()
    {
        mItems.itemChanged -= OnItemChanged;
        mRole.OnGoldChange -= OnGoldChange;
        // The rows scrolled out of the list and the last "more" button may not be in the tree.
        mGrid.RemoveAll();
        if (mAdapter.More != null)
        {
            mAdapter.More.RemoveFromParent(true);
        }
        mRoot.RemoveFromParent();
        mRoot = null;
        mItem = null;
        mGrid = null;
    }

    private void OnItemChanged(PropsItemData item)
    {
        Refresh();
    }

    // The ingots changed: they zoom in and out.
    private void OnGoldChange()
    {
        Refresh();
        UIEffects.ZoomInOut(mRoot.GetUI("lbl_yuanbao"));
    }

    /// <summary>The rows, counts and the picked prop's info, as the bags hold them now.</summary>
    private void Refresh()
    {
        // The old rows are disposed; the grid builds new ones from the data.
        mGrid.RemoveAll();
        mGrid.HasMore = mItems.items.Count > mShown;
        mGrid.ResetData(mItems.items.GetRange(0, System.Math.Min(mShown, mItems.items.Count)));
        EquipData equips = GameDataManager.Instance.equipData;
        ((UELabel)mRoot.GetUI("lbl_zhuangbei")).Text = "Equips " + (equips != null && equips.items != null ? equips.items.Count : 0);
        ((UELabel)mRoot.GetUI("lbl_yuanbao")).Text = "Ingots " + mRole.roleView.yuanbao;
        if (mItem != null && !mItems.items.Contains(mItem))
        {
            mItem = null;
        }
        ((UELabel)mRoot.GetUI("lbl_mingzi")).Text = mItem != null ? Name(mItem) : string.Empty;
        // The description as a numbered line, wrapped every 20 characters.
        UECanvas info = (UECanvas)mRoot.GetUI("cav_neirong");
        info.RemoveAllChildren(true);
        if (mItem != null && mItem.propsConfig != null)
        {
            MFUIDotTextLine line = new MFUIDotTextLine((int)info.Width, 20, mItem.propsConfig.Desc);
            line.Index = 1;
            line.Init();
            info.AddChild(line);
        }
        ((UELabel)mRoot.GetUI("lbl_shuliang")).Text = mItem != null ? "Owned " + mItem.itemView.num : string.Empty;
        ((UETextButton)mRoot.GetUI("btn_shiyong")).Text = mItems.HasCanOpenChest(mItem) ? "Open" : "Use";
    }

    public static string Name(PropsItemData item)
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
