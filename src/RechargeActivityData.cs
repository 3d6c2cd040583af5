/// <summary>
/// recharge_activity
/// </summary>
public class RechargeActivityData : RechargeActivityDataBase
{
    /// <summary>
    /// Does nothing; the class adds no fields to its base row.
    /// </summary>
    public RechargeActivityData()
    {
    }

    
}
