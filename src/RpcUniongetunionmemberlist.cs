/// <summary>
/// Requests one union's member list by id; the reply gets only base handling.
/// </summary>
public class RpcUniongetunionmemberlist : RpcUniongetunionmemberlistBase
{
	public RpcUniongetunionmemberlist(int unionId) : base(unionId)
	{
	}

	public override void resultHandler()
	{
		base.resultHandler();
	}
}
