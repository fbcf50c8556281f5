#pragma warning disable 1591

namespace com
{
namespace GardeVan
{

namespace Protocol
{

/// <summary>
/// Protocol enum. Its values are implicit and follow declaration order, so the order must match the
/// other side of the connection.
/// </summary>
public enum ItemType
{
    DefaultItemType,
    FormationBuffItemType,
    EquipItemType
}

/// <summary>
/// Values count up from Silver at 0 to Orange at 4.
/// </summary>
public enum QualityColor
{
    Silver,
    Green,
    Blue,
    Violet,
    Orange
}

}

}

}
#pragma warning restore 1591
