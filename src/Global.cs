/*
 * Holds game-wide constants and a few mutable static flags: UI layer and tag names, atlas names,
 * sprite-name tables indexed by quality or country, currency and item-type ids, feature ids, and
 * language and platform codes. getTypeIcon turns a currency id into its icon sprite name through
 * MONEY_TYPE.
 */
using UnityEngine;

public class Global
{
    public const string UILAYER_NAME = "UI";
    public const string UITAG_NAME = "_Property_";

    public static bool hasLuaUI = false;

    public static ServerListData SERVERDATA = null;

    /// <summary>
    /// 战纪角色的随机底
    /// </summary>
    public const string HERO_COLORBOX = "fangpinzhi";
    public const string CARD_PRE = "kapai-";

    public const string ATLAS_UI = "commonAtlas";
    public const string ATLAS_ICON = "IconAtlas";
    public const string ATLAS_HERO = "heroAtlas";
    public const string ATLAS_NPC = "npcIconAtlas";
    public const string ATLAS_TEXT = "TextAtlas";
    public const string ATLAS_RUNE = "runeAtlas";
    public const string ATLAS_NUMBER = "numberAtlas";
    public const string ATLAS_CAMPAIGN = "campaignAtlas";

    public const int CAMPAIGN_MAXSTAR = 3;


    // 物品分类,represent物品大分类
    public const int CATEGORY_ITEM = 1;
    // 英雄分类
    public const int CATEGORY_HERO = 2;
    public const int CATEGORY_RUNE = 5;
    /// <summary>
    /// Eleven entries with an empty entry at index 0; indexes 9 and 10 hold the same sprite.
    /// </summary>
    public static readonly string[] HERO_CLASS = {string.Empty, "lvsepinzhi", "lansepinzhi", "lansepinzhi+1", "lansepinzhi+2", "zisepinzhi", "zisepinzhi+1", "zisepinzhi+2", "zisepinzhi+3", "chengsepinzhi", "chengsepinzhi"};
    public static readonly string[] HERO_CLASSFK = { "fangpinzhi0", "fangpinzhi1", "fangpinzhi2", "fangpinzhi-lan+1", "fangpinzhi-lan+2", "fangpinzhi3", "fangpinzhi-zi+1", "fangpinzhi-zi+2", "fangpinzhi-zi+3", "fangpinzhi-jin+1"};
    public static readonly string[] ITEM_QUALITY = { "pinzhi-wu", "pinzhi-lv", "pinzhi-lan", "pinzhi-zi", "pinzhi-jin" };
    /// <summary>
    /// Indexed by the COUNTRY_* values below: 0 other, 1 WEI, 2 SHU, 3 WU.
    /// </summary>
    public static readonly string[] HERO_COUNTRY = { "zhenying-qun", "zhenying-wei", "zhenying-shu", "zhenying-wu" };

    // 用户拥有数量,中文名字
    public const int USER_ACTIVITY = 200;
    public const int USER_ACTIVITY2 = 201;
    public const int USER_ENERY = 103;
    public const int USER_GOLD = 102;
    /// <summary>
    /// Currency ids run from 101 to 112, and getTypeIcon maps them to MONEY_TYPE through id % 100 -
    /// 1.
    /// </summary>
    public const int USER_DIAMOND = 101;
    public const int USER_EXP = 104;
    public const int USER_COIN = 105;
    public const int USER_ARENACOIN = 106; // 竞技场币
    public const int USER_HEROEXP = 107; // 英雄经验
    public const int USER_SKILL = 108; // 绝技点数
    public const int USER_TALENT = 109; // 天赋点数
    public const int USER_UNIONEXP = 110; // 公会经验
    public const int USER_HONOR = 112; // 荣誉币


    public const int CATEGORY_SKILL = 10001;  // 技能分类,represent物品大分类,这是英雄经验
    /// <summary>
    /// Twelve entries: 101 maps to index 0 "tubiao-zuanshi", 111 to the empty string at index 10,
    /// and 112 to "rongyubi".
    /// </summary>
    public static readonly string[] MONEY_TYPE = {"tubiao-zuanshi","tubiao-jinbi","tili","expicon","huarongicon","jingjiicon","expicon","jinengdian","talenticon","expicon", string.Empty, "rongyubi"};
    public const int ITEMTYPE_EQUIP = 1;
    public const int ITEMTYPE_BOOK = 2;
    public const int ITEMTYPE_SOUL = 3;
    public const int ITEMTYPE_COST = 4;
    public const int ITEMTYPE_RUNE = 5;
    public const int ITEMTYPE_EQUIPCHIP = 6;
    public const int ITEMTYPE_BOOKCHIP = 7;
    public const int ITEMTYPE_CHEST = 8;
    public const int ITEMTYPE_EXCLUSIVE = 9;
    public const int ITEMTYPE_EXCLUSIVECHIP = 10;
    public const int SHOP_WAITTIME = 3600;

    /// <summary>
    /// Five colours that line up with the five hex strings below, with white at index 0 in both.
    /// </summary>
    public static readonly Color[] ELEM_COLORS = { Color.white, new Color32(5, 234, 64, 255), new Color32(62, 191, 255, 255), new Color32(249, 105, 247, 255), new Color32(255, 104, 5, 255) };
    public static readonly string[] COLORS_STR = { "FFFFFF", "30E818", "1e90ff", "F969F7", "FF4500" };
    public const int ACTIVITY_MAGIC_FIND = 1;
    public const int ACTIVITY_DRAW_CARD = 2;

    /// <summary>
    /// These feature ids are static fields rather than const, so they can be reassigned at runtime
    /// and cannot be used as switch case labels.
    /// </summary>
    public static int FUNCTYPE_SUMMON = 1;
    public static int FUNCTYPE_CAVE = 2;
    public static int FUNCTYPE_UNION = 3;
    public static int FUNCTYPE_TRAINING = 4;
    public static int FUNCTYPE_ENCHANT = 5;
    public static int FUNCTYPE_ARENA = 6;
    public static int FUNCTYPE_TALENT = 7;
    public static int FUNCTYPE_JOURNEY = 8;
    public static int FUNCTYPE_RUNE = 9;
    public static int FUNCTYPE_KEAL = 10;//合成
    public static int FUNCTYPE_SWORN = 11;//桃园结义
    public static int FUNCTYPE_MINE = 12;//洛阳挖矿
    public static int FUNCTYPE_EXCLUSIVE = 13; //神器
    public static int FUNCTYPE_HONOR = 14;//荣耀战场

    public static bool swornFlag = false;
    public static bool mineFlag = false;
    public static bool evaluateFlag = false;
    public static bool exclusiveFlag = false;
    public static bool honorFlag = false;
    public static bool worldBossFlag = false;

    public static string LanguagePre = "Local_CHS/";

    // 推送通知类型
    public static int PUSHFUNC_EAT12 = 1;
    public static int PUSHFUNC_EAT18 = 2;
    public static int PUSHFUNC_EAT21 = 3;
    public static int PUSHFUNC_SKILL = 4;
    public static int PUSHFUNC_TAVERN = 5;

    // 阵营
    public const int COUNTRY_OTHER = 0;
    public const int COUNTRY_WEI = 1;
    public const int COUNTRY_SHU = 2;
    public const int COUNTRY_WU = 3;
    /// <summary>
    /// The values 1, 2 and 4 are distinct bits, so they can be combined with bitwise OR.
    /// </summary>
    public const int SOUND_MUSIC = 1;
    public const int SOUND_VOICE = 2;
    public const int SOUND_ACTOR = 4;

    public static int showSpecBN = 1;
    public static int showSpecInheritBN = 0;

    public const int LANG_TYPE_CHS = 1;
    public const int LANG_TYPE_JP = 2;
    public const int LANG_TYPE_CHT = 3;

    public static bool firstLoginSign = false;

    public const int PLATFORM_TYPE_IOS = 1;
    public const int PLATFORM_TYPE_ANDRIOD = 2;

    public static string AssetBundleUI;

    public const int ATTR_SPEED = 10;

    public const int RECHARGE_ENTRANCE_NORMAL = 0;
    public const int RECHARGE_ENTRANCE_MONTCHCARD = 1;

    /// <summary>
    /// Example: 106 gives 6 - 1 = 5, which is "jingjiicon". Only ids whose remainder is 1 to 12
    /// fall in range; 200 gives index -1 and throws IndexOutOfRangeException.
    /// </summary>
    public static string getTypeIcon(int type)
    {
        return MONEY_TYPE[(type % 100) - 1];
    }
}
