/*
 * Protocol record for the player's role that implements only reading from an Ice stream, alongside
 * enums for addition types, duel and attack results, currency kinds and duel template kinds.
 */
#pragma warning disable 1591

namespace com
{
namespace GardeVan
{

namespace Protocol
{

/// <summary>
/// The player's role as the server sends it.
/// </summary>
public class RoleView : Ice.IReadable
{
    public string id;
    public string name;
    public int sex;
    /// <summary>Head image and frame as "head~frame".</summary>
    public string head;
    public int level;
    public int vip;
    public int yuanbao;
    public long createDate;
    public long levelUpDate;
    public int[] completedGuides;

    /// <summary>
    /// sex goes as one byte.
    /// </summary>
    public void __read(Ice.BasicStream is__)
    {
        id = is__.readString();
        name = is__.readString();
        // The byte from readByte widens to int, so sex stays within 0 to 255.
        sex = is__.readByte();
        head = is__.readString();
        level = is__.readInt();
        vip = is__.readInt();
        yuanbao = is__.readInt();
        // createDate and levelUpDate are 64-bit values read with readLong; no unit is set here.
        createDate = is__.readLong();
        levelUpDate = is__.readLong();
        // completedGuides arrives last as an int sequence; every read above must stay in this
        // order to match the stream layout.
        completedGuides = is__.readIntSeq();
    }
}

public enum AdditionType
{
    NONE,
    WEIGUO,
    SHUGUO,
    WUGUO,
    OTHER
}

public enum DuelResult
{
    DuelResultWin,
    DuelResultFail,
    DuelResultNoWinNoFail
}

public enum AttackResult
{
    Hit,
    Dodge,
    Block
}

public enum CurrencyType
{
    VipLevel,
    Jinbi,
    Yuanbao,
    BindYuanbao,
    UnbindYuanbao,
    FactionToken,
    AuctionMoney,
    MilitaryOrder
}

public enum DuelTemplateType
{
    DuelTemplateTypeHero,
    DuelTemplateTypeMonster
}

}

}

}
#pragma warning restore 1591
