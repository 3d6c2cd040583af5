/// <summary>
/// recharge_order
/// </summary>
public class RechargeOrderData : RechargeOrderDataBase
{
    /// <summary>
    /// Adds nothing to RechargeOrderDataBase; the constructor does no extra work.
    /// </summary>
    public RechargeOrderData()
    {
    }
	
}
