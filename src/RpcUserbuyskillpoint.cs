/// <summary>
/// Applies a skill point purchase locally: fixed points added, fixed diamond cost deducted,
/// purchase count raised by one.
/// </summary>
public class RpcUserbuyskillpoint : RpcUserbuyskillpointBase
{
	public RpcUserbuyskillpoint()
	{
	}

	public override void resultHandler()
	{
		Profile.Instance.user.AddSkillPoint(UserExtendData.BUYSKILL_NUM);
		Profile.Instance.user.AddCash(-UserExtendData.BUYSKILL_COST);
		Profile.Instance.userExtend.skillPointPayTimes++;
		base.resultHandler();
	}
}
