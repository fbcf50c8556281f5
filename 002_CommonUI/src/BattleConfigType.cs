/// <summary>
/// Battle configuration kinds numbered explicitly from 0 (Defalut) to 10 (MulServer).
/// </summary>
public enum BattleConfigType
{
    Defalut = 0,

    PVPArena = 1,

    PVPHegemony = 2,

    PVEDuplicate = 3,

    PVPOther = 4,

    PVPNorth = 5,

    PVETime = 6,

    PVPRandom = 7,

    PVPExchange = 8,

    WordBoss = 9,
    MulServer = 10,
}
