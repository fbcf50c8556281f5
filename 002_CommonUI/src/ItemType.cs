namespace GardeVanCommon
{
    /// <summary>
    /// The kinds of item a drop can be. Declared in GardeVanCommon, which the acquire screen
    /// imports: a global ItemType would hide com.GardeVan.Protocol.ItemType in the files that
    /// import the protocol namespace (DropUtils).
    /// </summary>
    public enum ItemType
    {
        ITEM_TYPE_NONE = 0,
        ITEM_TYPE_PROPS = 1,
        ITEM_TYPE_EQUIP = 2,
        ITEM_TYPE_HERO = 3,
    }
}
