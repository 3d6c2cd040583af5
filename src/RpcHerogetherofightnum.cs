/// <summary>
/// Concrete RPC whose result handling is left entirely to the base class.
/// </summary>
public class RpcHerogetherofightnum : RpcHerogetherofightnumBase
{
	public RpcHerogetherofightnum(int userId, int type) : base(userId, type)
	{
	}
	
	public override void resultHandler()
	{
		base.resultHandler();		
	}

}
