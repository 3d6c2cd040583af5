/// <summary>
/// recharge_award
/// </summary>
public class RechargeAwardInfoData : RechargeAwardInfoDataBase
{
    /// <summary>
    /// Adds nothing to RechargeAwardInfoDataBase; the constructor does no extra work.
    /// </summary>
    public RechargeAwardInfoData()
    {
    }	
}
