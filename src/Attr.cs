/// <summary>
/// Attribute id (a buff's var1) for unitLess.SetAttrById; the same order as PropertyType, which
/// unit.cs uses to fill these fields from a hero's allattr.
/// </summary>
public enum Attr
{
    MAX_LIFE = 0,
    DMG_ALL = 1,
    ARMOR_ALL = 2,
    POWER_ALL = 3,
    MR_ALL = 4,
    DMG_STEAL = 5,
    MAGIC_STEAL = 6,
    ARMOR_PENETRATE = 7,
    MAGIC_PENETRATE = 8,
    CRIT = 9,
    ATK_SP = 10,
    HP_REGEN = 11,
    ENERGY_REGEN = 12
}
