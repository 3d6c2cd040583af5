/*
 * Loads one page of the union list, or the result of a lookup by union id, into the profile. Page
 * 0 replaces the list and later pages append to it. The apply list is replaced whenever the reply
 * has one, and an open list panel learns whether to offer more.
 */
using System;
using System.Collections.Generic;

public class RpcUniongetunionlist : RpcUniongetunionlistBase
{
	private int unionId;

	private int pageId = 0;

	public RpcUniongetunionlist(int page, int unionId) : base(page, unionId)
	{
		this.unionId = unionId;
		this.pageId = page;
	}

	public override void resultHandler()
	{
		// A lookup by a non-zero id that returns null or nothing shows a tip, but processing still
		// goes on.
		if (this.unionId != 0 && (this.getInfoData.union == null || this.getInfoData.union.Count <= 0))
		{
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("unionnulltip"));
		}
		if (this.getInfoData.union != null)
		{
			if (this.pageId > 0)
			{
				if (this.getInfoData.union.Count > 0)
				{
					Profile.Instance.userUnion.unionList.AddRange(Data.CreateList<UnionData>(this.getInfoData.union));
				}
			}
			else
			{
				Profile.Instance.userUnion.unionList = new List<UnionData>();
				Profile.Instance.userUnion.unionList = Data.CreateList<UnionData>(this.getInfoData.union);
			}
		}
		if (this.getInfoData.applyList != null)
		{
			Profile.Instance.userUnion.userapplyList = new List<UnionMemberData>();
			Profile.Instance.userUnion.userapplyList = Data.CreateList<UnionMemberData>(this.getInfoData.applyList);
		}
		if (UnionListPanel.instance)
		{
			// Twenty or more results count as a full page: 20 shows the more option, 19 hides it.
			UnionListPanel.instance.moreShow = (this.getInfoData.union != null && this.getInfoData.union.Count >= 20);
			UnionListPanel.instance.refresh();
		}
		base.resultHandler();
	}
}
