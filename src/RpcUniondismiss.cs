/// <summary>
/// On success, clears local union state through the shared quit handler, passing false where
/// leaving passes true.
/// </summary>
public class RpcUniondismiss : RpcUniondismissBase
{
	public RpcUniondismiss()
	{
	}

	public override void resultHandler()
	{
		Profile.Instance.userUnion.quitUnionHandler(false);
		base.resultHandler();
	}
}
