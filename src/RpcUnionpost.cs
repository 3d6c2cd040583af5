/// <summary>
/// Applies a member action once the server accepts it. Type 1 sets the member's title, type 2
/// removes the member, and other types change nothing locally. A tip follows and the member panel
/// redraws.
/// </summary>
public class RpcUnionpost : RpcUnionpostBase
{
	private UnionMemberData userInfo;

	private int targetPosition;

	private int actionType;

	public RpcUnionpost(UnionMemberData user, int type, int title) : base(user.userId, type, title)
	{
		this.userInfo = user;
		this.targetPosition = title;
		this.actionType = type;
	}

	public override void resultHandler()
	{
		if (this.actionType == 1)
		{
			this.userInfo.title = this.targetPosition;
			// If the target becomes chairman, the current user's own title value goes up by one.
			if (this.userInfo.title == UserUnionData.TITLE_CHAIRMAN)
			{
				Profile.Instance.userUnion.curuserInfo.title++;
			}
		}
		else if (this.actionType == 2)
		{
			Profile.Instance.userUnion.memberList.Remove(this.userInfo);
			// The member count drops together with the list so both stay in step.
			Profile.Instance.userUnion.unions.members--;
		}
		UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("unionactionok"));
		if (UnionMemberPanel.instance)
		{
			UnionMemberPanel.instance.refresh();
		}
		base.resultHandler();
	}
}
