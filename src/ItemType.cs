/// <summary>
/// Item type codes of ItemData.itemType and Profile.GetOwnNum. Store items (equipment, paper,
/// soul pieces) are all type 1, which GetOwnNum counts from the store and ItemData looks up in
/// equipDictionary; heroes are 2; currencies use Global.USER_*; skills Global.CATEGORY_SKILL.
/// </summary>
public enum ItemType
{
    Item = Global.CATEGORY_ITEM,
    EQUIP = Global.CATEGORY_ITEM,
    PAPER = Global.CATEGORY_ITEM,
    PIECE = Global.CATEGORY_ITEM,
    HERO = Global.CATEGORY_HERO,
    SKILL = Global.CATEGORY_SKILL,
    Diamond = Global.USER_DIAMOND,
    Gold = Global.USER_GOLD,
    Energy = Global.USER_ENERY,
    DragonCoin = Global.USER_COIN,      // RpcShopbuy: goods type 105 is paid with dragonCoin
    FFIGHT = Global.USER_ARENACOIN,     // 106 is paid with wrestlerCoin
    Prestige = Global.USER_HONOR,       // 112 is paid with honor
    // The resource types are the 11 ids Global.getTypeIcon has an icon for: 101-110 and 112.
    RESOURCE_COIN = Global.USER_DIAMOND,
    RESOURCE_GOLD = Global.USER_GOLD,
    RESOURCE_POWER = Global.USER_ENERY,
    RESOURCE_EXP = Global.USER_EXP,
    RESOURCE_ROUTEPAGE = Global.USER_COIN,
    RESOURCE_ARENAICON = Global.USER_ARENACOIN,
    RESOURCE_MEDAL = Global.USER_HEROEXP,
    RESOURCE_SCORE = Global.USER_SKILL,
    RESOURCE_COLONYRES = Global.USER_TALENT,
    RESOURCE_UNIONBOSSCOIN = Global.USER_UNIONEXP,
    RESOURCE_HONOR = Global.USER_HONOR
}
