using System.Collections.Generic;
using com.GardeVan.Protocol;

/// <summary>
/// An equip in the bag: its server view, its config and the hero wearing it (0 for none).
/// </summary>
public class EquipsItemData : Item
{
    public EquipView equipView;
    public EquipConfig equipsConfig;
    public int heroID;

    /// <summary>A copy of the server view, for previews that change it.</summary>
    public EquipView equipViewCopy
    {
        get
        {
            return equipView == null ? null : (EquipView)equipView.MemberwiseCopy();
        }
    }

    public QualityColor qualityColor
    {
        get { return equipsConfig != null ? (QualityColor)equipsConfig.qColorId : QualityColor.Silver; }
    }

    /// <summary>The slot the equip goes in (head, weapon, ...).</summary>
    public EquipType position
    {
        get { return equipView != null ? equipView.type : EquipType.EquipTypeHead; }
    }

    public int positionInt
    {
        get { return (int)position; }
    }

    public List<GrowableProperty> MainProperty()
    {
        return MainProperty(equipView);
    }

    /// <summary>The growing main properties of a view (of this equip or a preview of it).</summary>
    public List<GrowableProperty> MainProperty(EquipView view)
    {
        return view != null && view.growableProperties != null ? new List<GrowableProperty>(view.growableProperties) : new List<GrowableProperty>();
    }

    public List<Property> SecondProperty()
    {
        return SecondProperty(equipView);
    }

    public List<Property> SecondProperty(EquipView view)
    {
        return view != null && view.properties != null ? new List<Property>(view.properties) : new List<Property>();
    }
}
