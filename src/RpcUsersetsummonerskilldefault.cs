/// <summary>
/// Stores the chosen default summoner skill after base handling, then redraws the summoner skill
/// screen.
/// </summary>
public class RpcUsersetsummonerskilldefault : RpcUsersetsummonerskilldefaultBase
{
	private int SkillID;

	public RpcUsersetsummonerskilldefault(int skillId) : base(skillId)
	{
		this.SkillID = skillId;
	}

	public override void resultHandler()
	{
		base.resultHandler();
		Profile.Instance.user.summonerSkillDefault = this.SkillID;
		SummonSkillUI.instance.refresh();
	}
}
