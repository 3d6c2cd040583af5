/*
 * Loads union battle results: own union data, the opponent when given, and the fight record list,
 * then redraws an open award popup.
 */
using System.Collections.Generic;

public class RpcUniongvgresult : RpcUniongvgresultBase
{
	public RpcUniongvgresult()
	{
	}

	public override void resultHandler()
	{
		Profile.Instance.userUnion.unions.SetData(this.getInfoData.unionInfo);
		if (this.getInfoData.vsUnionInfo != null)
		{
			Profile.Instance.userUnion.chaosgvgTarget = new UnionData();
			Profile.Instance.userUnion.chaosgvgTarget.SetData(this.getInfoData.vsUnionInfo);
		}
		// The record list is replaced on every reply, while the opponent stays unchanged when the
		// reply omits it.
		Profile.Instance.userUnion.chaosRecortList = new List<UnionGvgFightData>();
		Profile.Instance.userUnion.chaosRecortList = Data.CreateList<UnionGvgFightData>(this.getInfoData.gvgFightList);
		if (ChaosgvgAwardPopup.instance)
		{
			ChaosgvgAwardPopup.instance.refresh();
		}
		base.resultHandler();
	}
}
