/// <summary>
/// Sends the union equipment request and adds nothing beyond base reply handling.
/// </summary>
public class RpcUnionequipget : RpcUnionequipgetBase
{
	public RpcUnionequipget()
	{
	}

	public override void resultHandler()
	{
		base.resultHandler();
	}
}
