/*
 * Lists the main menu entries. Members up to LeijiLogin take implicit values 0 through 26, and the
 * rest are pinned to 27 through 32.
 */
#pragma warning disable 1591

namespace com
{
namespace GardeVan
{

namespace Protocol
{

public enum MajorMenu
{
    HeroCardMarketMenu,
    TaskMenu,
    ItemChipMenu,
    MailMenu,
    ArenaRankMenu,

    SignMenu,
    SnsMenu,
    Activity,

    ShopMenu,
    FactionReqMenu,
    AnswerMenu,
    LadderMenu,

    HeroAdmireMenu,
    SumChargeMenu,
    SumConsumeMenu,

    CollectHeroSoulMenu,

    TimeBattleMenu,
    InviteFriendMenu,
    SeckillMenu,
    DayChargeMenu,
    DayConsumeMenu,
    FundMenu,
    LevelRewardMenu,
    PowerRewardMenu,
    VipGiftPacksMenu,
    FirstJiaMenu,//首冲豪礼
    LeijiLogin,

    /// <summary>
    /// SendJunLing = 27 follows LeijiLogin (26) with no gap; inserting a member above would push
    /// LeijiLogin to 27 and give two members the same value.
    /// </summary>
    SendJunLing = 27,
    BigDayChargeMenu =28,//累日充值
    BigDayConsumeMenu=29,//累日消费
    BigSumChargeMenu = 30,//累计充值送
	BigSumConsumeMenu = 31,//累计消费送
    OpenActivityMenu = 32,//opening activity, read by RedDotManager
}

}

}

}
#pragma warning restore 1591
