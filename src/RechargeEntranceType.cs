/// <summary>
/// Which recharge page MainGame.rechargeEntrance records (Global.RECHARGE_ENTRANCE_*).
/// </summary>
public enum RechargeEntranceType
{
    RECHARGE = Global.RECHARGE_ENTRANCE_NORMAL,
    MONTH_POWER = Global.RECHARGE_ENTRANCE_MONTCHCARD
}
