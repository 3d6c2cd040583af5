/// <summary>
/// Saves a step number like RpcUsersavestep, but with lockScreen set to false.
/// </summary>
public class RpcUsersavestep2 : RpcUsersavestep2Base
{
	public RpcUsersavestep2(int step) : base(step)
	{
		base.lockScreen = false;
	}

	public override void resultHandler()
	{
		base.resultHandler();
	}
}
