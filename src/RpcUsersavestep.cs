/// <summary>
/// Saves a step number to the server with no local change.
/// </summary>
public class RpcUsersavestep : RpcUsersavestepBase
{
	public RpcUsersavestep(int step) : base(step)
	{
	}

	public override void resultHandler()
	{
		base.resultHandler();
	}
}
