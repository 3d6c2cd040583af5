/// <summary>
/// Checks a recharge order by its partner order id; only base handling follows.
/// </summary>
public class RpcUsercheckrechargeorder : RpcUsercheckrechargeorderBase
{
	public RpcUsercheckrechargeorder(string partnersorderid) : base(partnersorderid)
	{
	}

	public override void resultHandler()
	{
		base.resultHandler();
	}
}
