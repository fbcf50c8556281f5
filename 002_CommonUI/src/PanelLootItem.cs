using com.GardeVan.Protocol;
using UnityEngine;

/// <summary>
/// The tip of a picked-up drop: the item and its count shown where the chest was touched.
/// </summary>
public class PanelLootItem : NGUIExtraPanel<PanelLootItem>
{
    public UILabel labName;
    public ItemView item;

    public static PanelLootItem Show()
    {
        return CreateShow(true, "PanelLootItem", true, null, false, false);
    }

    /// <summary>
    /// position is in NGUI units; a drop without an item view shows no name.
    /// </summary>
    public PanelLootItem setup(Vector3 position, ItemView itemView)
    {
        item = itemView;
        transform.localPosition = position;
        labName.text = itemView != null ? itemView.templateId + " x" + itemView.num : string.Empty;
        return this;
    }
}
