/// <summary>
/// Keeps the push flag string and stores it on the extended user data once the server accepts it.
/// </summary>
public class RpcUsersavepushflag : RpcUsersavepushflagBase
{
	private string ss;

	public RpcUsersavepushflag(string pushFlag) : base(pushFlag)
	{
		this.ss = pushFlag;
	}

	public override void resultHandler()
	{
		Profile.Instance.userExtend.pushFlag = this.ss;
		base.resultHandler();
	}
}
