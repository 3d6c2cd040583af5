/// <summary>
/// Holds ITEMTYPE, the currencies UserShopData charges for a shop refresh: gold, the Huarong
/// shop's dragon coin (type 5 shop) and the arena shop's coin (type 4 shop).
/// </summary>
public class ItemInfoData
{
    public enum ITEMTYPE
    {
        GOLD = Global.USER_GOLD,
        STORESCORE = Global.USER_COIN,
        GUILDSCORE = Global.USER_ARENACOIN
    }
}
