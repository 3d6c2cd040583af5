/// <summary>
/// Applies the server's answer to a union application. An accepted applicant (stats 1) joins the
/// member list as title 3. Either way the entry leaves the apply list and any open panel redraws.
/// </summary>
public class RpcUnioncheck : RpcUnioncheckBase
{
	private UnionMemberData userinfo;

	private bool isMemberNow;

	public RpcUnioncheck(UnionMemberData user, int stats) : base(user.userId, stats)
	{
		this.userinfo = user;
		this.isMemberNow = (stats == 1);
	}

	public override void resultHandler()
	{
		if (this.isMemberNow)
		{
			this.userinfo.stats = 1;
			this.userinfo.title = 3;
			Profile.Instance.userUnion.memberList.Add(this.userinfo);
			Profile.Instance.userUnion.unions.members++;
			if (UnionMemberPanel.instance)
			{
				UnionMemberPanel.instance.refresh();
			}
		}
		// Runs on both branches and uses the object that was passed to the constructor.
		Profile.Instance.userUnion.applyList.Remove(this.userinfo);
		if (UnionApplyPopup.instance)
		{
			UnionApplyPopup.instance.refresh();
		}
		base.resultHandler();
	}
}
