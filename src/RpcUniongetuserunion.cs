/// <summary>
/// Copies the user's union id and name, plus the time and type of their last departure, from the
/// reply onto the profile user.
/// </summary>
public class RpcUniongetuserunion : RpcUniongetuserunionBase
{
	public RpcUniongetuserunion()
	{
	}

	public override void resultHandler()
	{
		Profile.Instance.user.unionId = this.getInfoData.unionId;
		Profile.Instance.user.unionName = this.getInfoData.unionName;
		Profile.Instance.user.leaveUnionTime = this.getInfoData.leaveUnionTime;
		Profile.Instance.user.leaveUnionType = this.getInfoData.leaveUnionType;
		base.resultHandler();
	}
}
