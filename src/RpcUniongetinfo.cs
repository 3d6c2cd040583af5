/*
 * Rebuilds the local union snapshot from the server reply. It sets the union data, then splits
 * entries into members and applicants by status, then refreshes cooldowns and the refresh time.
 * Finally any open member or apply panel redraws.
 */
using System.Collections.Generic;

public class RpcUniongetinfo : RpcUniongetinfoBase
{
	public RpcUniongetinfo()
	{
	}

	public override void resultHandler()
	{
		Profile.Instance.userUnion.unions.SetData(this.getInfoData.union);
		// Both lists are replaced by new objects rather than cleared, so any list obtained before
		// this call keeps its old contents.
		Profile.Instance.userUnion.memberList = new List<UnionMemberData>();
		Profile.Instance.userUnion.applyList = new List<UnionMemberData>();
		List<UnionMemberData> list = Data.CreateList<UnionMemberData>(this.getInfoData.unionMember);
		foreach (UnionMemberData current in list)
		{
			// Status 1 marks a member and every other status an applicant; the current user's own
			// member entry is also kept as curuserInfo.
			if (current.stats == 1)
			{
				if (current.userId == Profile.Instance.user.id)
				{
					Profile.Instance.userUnion.curuserInfo = current;
				}
				Profile.Instance.userUnion.memberList.Add(current);
			}
			else
			{
				Profile.Instance.userUnion.applyList.Add(current);
			}
		}
		Profile.Instance.userUnion.refreshCDTimes();
		// Stores now plus 10 seconds, e.g. 1000 becomes 1010.
		Profile.Instance.userUnion.unionRpcTime = TimeUtil.GetNowInt() + 10;
		if (UnionMemberPanel.instance)
		{
			UnionMemberPanel.instance.refresh();
		}
		if (UnionApplyPopup.instance)
		{
			UnionApplyPopup.instance.refresh();
		}
		base.resultHandler();
	}
}
