using System.Collections.Generic;

/// <summary>
/// The player's equip bag; items stays null until the first equip comes.
/// </summary>
public class EquipData
{
    public List<EquipsItemData> items;
}
