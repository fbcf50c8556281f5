/// <summary>
/// Three equipment ownership states valued 0 to 2, visible only inside this assembly.
/// </summary>
internal enum EquipBelongType
{
    none_hero = 0,
    has_hero = 1,
    equiped_hero = 2,
}
