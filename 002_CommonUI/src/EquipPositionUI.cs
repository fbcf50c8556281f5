/// <summary>
/// Six equipment slot positions numbered 0 to 5 in declaration order.
/// </summary>
public enum EquipPositionUI
{
    EquipPositionHead = 0,
    EquipPositionDecoration = 1,
    EquipPositionClothes = 2,
    EquipPositionShoe = 3,
    EquipPositionWeapon = 4,
    EquipPositionTreasureOrHorse = 5,
}
