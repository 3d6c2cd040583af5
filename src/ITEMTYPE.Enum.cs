/// <summary>
/// Store item subtypes (EquipInfoData.type) of the fragments ChipSynthesisPanel lists; the numbers
/// are Global.ITEMTYPE_EQUIPCHIP, ITEMTYPE_BOOKCHIP and ITEMTYPE_CHEST.
/// </summary>
public enum ITEMTYPE
{
    EQUIP_MAT6 = Global.ITEMTYPE_EQUIPCHIP,
    EQUIP_MAT7 = Global.ITEMTYPE_BOOKCHIP,
    EQUIP_MAT8 = Global.ITEMTYPE_CHEST
}
