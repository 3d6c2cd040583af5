/// <summary>
/// Index into UserHeroData's attribute arrays (ATTR_NUM = 13). The first five take the star
/// addition in the order HeroStarInfoData.getAddition reads them, unit.cs copies allattr in this
/// order, and Global.ATTR_SPEED is 10.
/// </summary>
public enum PropertyType
{
    HP = 0,
    DMG = 1,
    ARMOR = 2,
    POWER = 3,
    MR = 4,
    PHYSICALLIFESTEAL = 5,
    MAGICLIFESTEAL = 6,
    ARMORPENETRATION = 7,
    MAGICPENETRATION = 8,
    CRITICALSTRIKECHANCE = 9,
    ATTACKSPEED = 10,
    HPREGEN = 11,
    ENERGYREGEN = 12
}
