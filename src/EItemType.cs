/// <summary>
/// Item types passed to ItemData.CreateFrom: store items (type 1), player exp and gold.
/// </summary>
public static class EItemType
{
    public const int Potion = Global.CATEGORY_ITEM;
    public const int PlayerExp = Global.USER_EXP;
    public const int Gold = Global.USER_GOLD;
}
