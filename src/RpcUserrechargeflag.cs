/// <summary>
/// Sends mCardFlag to the server; no local state changes here.
/// </summary>
public class RpcUserrechargeflag : RpcUserrechargeflagBase
{
	public RpcUserrechargeflag(int mCardFlag) : base(mCardFlag)
	{
	}

	public override void resultHandler()
	{
		base.resultHandler();
	}
}
