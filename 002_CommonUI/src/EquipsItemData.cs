using com.GardeVan.Protocol;

/// <summary>
/// An equip in the bag: its server view, its config and the hero wearing it (0 for none).
/// </summary>
public class EquipsItemData : Item
{
    public EquipView equipView;
    public EquipConfig equipsConfig;
    public int heroID;
}
