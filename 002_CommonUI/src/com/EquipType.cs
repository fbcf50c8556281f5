/*
 * Lists the equipment slot kinds, from head and weapon through treasure and horse, with warning
 * 1591 off around the declaration.
 */
#pragma warning disable 1591

namespace com
{
namespace GardeVan
{

namespace Protocol
{

public enum EquipType
{
    EquipTypeHead,
    EquipTypeWeapon,
    EquipTypeClothes,
    EquipTypeShoe,
    EquipTypeDecoration,
    EquipTypeTreasure,
    EquipTypeHorse
}

}

}

}
#pragma warning restore 1591
