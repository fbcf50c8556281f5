/*
 * Declares delegate types for server request results, named by area and operation. Each delegate
 * carries that operation's reply data, or no parameters when the operation returns nothing. The
 * areas are role, copy, hero, item, formation, equip, auction house, chat, faction and trader.
 */
#pragma warning disable 1591

namespace com
{
namespace GardeVan
{

namespace Protocol
{

/// <summary>
/// Role area: readActivityAnnounce reports a single bool, while getActivityAnnounce delivers an
/// array of ActivityAnnounceView.
/// </summary>
public delegate void Callback_Role_readActivityAnnounce(bool read);
public delegate void Callback_Role_getActivityAnnounce(ActivityAnnounceView[] activities);

public delegate void Callback_Role_randomName(Property pro);
public delegate void Callback_Role_rename();

public delegate void Callback_Role_setHeadImage();

/// <summary>
/// setSexAndName hands back one string, named head, despite the operation's name; getRoleHeros
/// delivers a single OtherRoleView even though its parameter is called activities.
/// </summary>
public delegate void Callback_Role_setSexAndName(string head);
public delegate void Callback_Role_levelUp();
public delegate void Callback_Role_salary();
public delegate void Callback_Role_getRoleHeros(OtherRoleView activities);
public delegate void Callback_Role_getDuelStrategyConfig(DuelSkillTemplateView[] view);

public delegate void Callback_Role_completeGuide();

/// <summary>
/// Copy area: calculateStar passes the star count and getYuanbaoPrice the price as plain ints,
/// buyChapterChallengeChance delivers IntIntPair pairs, and buySuccess, buyChallengeChance and
/// buyMilitaryOrder carry no data.
/// </summary>
public delegate void Callback_Copy_getSmallCopyView(SmallCopyViewWithWarmup stage);
public delegate void Callback_Copy_beginChallenge(CopyChallengeResultView view);
public delegate void Callback_Copy_endChallenge(EndChallengeResultView copy);
public delegate void Callback_Copy_calculateStar(int star);
public delegate void Callback_Copy_getCopyChallengeInfo(string result);
public delegate void Callback_Copy_buyChapterChallengeChance(IntIntPair[] data);
public delegate void Callback_Copy_getChapterRewardView(ChapterRewardView data);
public delegate void Callback_Copy_buySuccess();
public delegate void Callback_Copy_buyChallengeChance();
public delegate void Callback_Copy_getYuanbaoPrice(int price);
public delegate void Callback_Copy_buyMilitaryOrder();
public delegate void Callback_Copy_getBuyMilitaryOrderView(BuyMilitaryOrderView view);
/// <summary>
/// removeHeroEquip sits with the copy delegates but belongs to the hero area that follows.
/// </summary>
public delegate void Callback_Hero_removeHeroEquip();

public delegate void Callback_Hero_resetAttendant(AttendantView view);
public delegate void Callback_Hero_heroRelationLevelUp();
public delegate void Callback_Hero_getSkillPointInterval(int val);
public delegate void Callback_Hero_getHeroSkillView(HeroSkillPointView view);
public delegate void Callback_Hero_buyHeroSkillPoint();
public delegate void Callback_Hero_setHeroAttendant();

public delegate void Callback_Hero_setHeroEquip();

public delegate void Callback_Hero_heroStarUp();

/// <summary>
/// summonHero delivers the resulting HeroView, and heroColorUp delivers an ItemView array, while
/// the other hero operations here carry no data.
/// </summary>
public delegate void Callback_Hero_summonHero(HeroView recallHeroview);
public delegate void Callback_Hero_heroSkillLevelUp();
public delegate void Callback_Hero_heroColorUp(ItemView[] items);
/// <summary>
/// Item area: useChestItem returns the resulting items as an array, levelUpFormationBuff returns
/// one new ItemView, and useItem and sale carry nothing.
/// </summary>
public delegate void Callback_Item_useChestItem(ItemView[] items);
public delegate void Callback_Item_useItem();
public delegate void Callback_Item_sale();
public delegate void Callback_Item_levelUpFormationBuff(ItemView newItem);

/// <summary>
/// All four formation delegates take no parameters, so their success is signalled only by being
/// invoked.
/// </summary>
public delegate void Callback_Formation_clearFormation();
public delegate void Callback_Formation_setFormationPosition();
public delegate void Callback_Formation_setFormationSkill();
public delegate void Callback_Formation_setFormationBuff();

/// <summary>
/// Equip area: smelt delivers an item array; levelup, levelupAuto and rebuild each deliver one
/// ItemView; levelupAll delivers EquipLevelEntity results and starUp an EquipView.
/// </summary>
public delegate void Callback_Equip_smelt(ItemView[] items);
public delegate void Callback_Equip_levelup(ItemView equipView);
public delegate void Callback_Equip_levelupAuto(ItemView equipView);
public delegate void Callback_Equip_levelupAll(EquipLevelEntity[] ret);
public delegate void Callback_Equip_starUp(EquipView ret);
public delegate void Callback_Equip_rebuild(ItemView equipView);

/// <summary>
/// The three auction listing queries all deliver the same AuctionHouseView type.
/// </summary>
public delegate void Callback_AuctionHouse_getAuctionHouseItems(AuctionHouseView ret);
public delegate void Callback_AuctionHouse_getMySellItems(AuctionHouseView ret);
public delegate void Callback_AuctionHouse_getMyBidItems(AuctionHouseView ret);

/// <summary>
/// buy delivers an AuctionBuyResView, exchange passes a long value, and cancelAuction and sell
/// carry no data.
/// </summary>
public delegate void Callback_AuctionHouse_buy(AuctionBuyResView ret);

public delegate void Callback_AuctionHouse_cancelAuction();
public delegate void Callback_AuctionHouse_exchange(long ret);
public delegate void Callback_AuctionHouse_sell();
/// <summary>
/// Both chat lookups deliver an ItemView, so equipment is viewed through the same item record as
/// other items.
/// </summary>
public delegate void Callback_Chat_viewItem(ItemView ret);
public delegate void Callback_Chat_viewEquip(ItemView ret);

/// <summary>
/// Faction and trader challenges both split into begin and end; only begin carries data, a
/// FactionCopyResultView or a DuelReportView.
/// </summary>
public delegate void Callback_Faction_beginChallenge(FactionCopyResultView result);
public delegate void Callback_Faction_endChallenge();

public delegate void Callback_Trader_beginChallenge(DuelReportView ret);
public delegate void Callback_Trader_endChallenge();

}

}

}
#pragma warning restore 1591
