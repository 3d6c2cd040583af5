/// <summary>
/// On success, clears local union state through the shared quit handler, passing true where
/// dismissing passes false.
/// </summary>
public class RpcUnionleave : RpcUnionleaveBase
{
	public RpcUnionleave()
	{
	}

	public override void resultHandler()
	{
		Profile.Instance.userUnion.quitUnionHandler(true);
		base.resultHandler();
	}
}
