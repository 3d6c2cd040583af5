/// <summary>
/// Fetches user data by id and loads it into the profile user via SetData.
/// </summary>
public class RpcUsergetinfo : RpcUsergetinfoBase
{
	public RpcUsergetinfo(int id) : base(id)
	{
	}

	public override void resultHandler()
	{
		Profile.Instance.user.SetData(this.getInfoData.user);
		base.resultHandler();
	}
}
