/// <summary>
/// Opens a building by id, with lockScreen set to false in the constructor.
/// </summary>
public class RpcUserbuildopen : RpcUserbuildopenBase
{
	public RpcUserbuildopen(int buildId, int type = 0) : base(buildId, type)
	{
		base.lockScreen = false;
	}

	public override void resultHandler()
	{
		base.resultHandler();
	}
}
