/// <summary>
/// Sends a sound flag; only base handling follows.
/// </summary>
public class RpcUseropensound : RpcUseropensoundBase
{
	public RpcUseropensound(int flag) : base(flag)
	{
	}

	public override void resultHandler()
	{
		base.resultHandler();
	}
}
