using GardeVanCommon;

/// <summary>
/// An item as a drop list shows it: its name, quality colour, icon and kind.
/// </summary>
public class DropItemInfo
{
    public string id;
    public string name;
    public int quality;
    public string icon;
    public int num;

    public ItemType ItemType { get; set; }

    public PropsType PropsType { get; set; }
}
