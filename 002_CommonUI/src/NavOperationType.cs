/// <summary>
/// Navigation operations, numbered from 0 at Zhenfa upward in declaration order.
/// </summary>
public enum NavOperationType
{
    Zhenfa = 0,
    PvE,
    PvP,
    HeroInfo
}
