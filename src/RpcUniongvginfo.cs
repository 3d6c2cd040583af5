/*
 * Refreshes union battle state: own union data, the opposing union when the reply names one, and
 * the battle entries. Entries are split between this union and its opponents by union id. It then
 * sets the next refresh time and parses the schedule string.
 */
using System.Collections.Generic;

public class RpcUniongvginfo : RpcUniongvginfoBase
{
	public RpcUniongvginfo()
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
		// Without a list in the reply, both earlier lists stay as they were.
		if (this.getInfoData.gvgList != null)
		{
			Profile.Instance.userUnion.chaosgvgTargetList = new List<UnionGvgData>();
			Profile.Instance.userUnion.chaosgvgList = new List<UnionGvgData>();
			using (List<UnionGvgDataBase>.Enumerator enumerator = this.getInfoData.gvgList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					UnionGvgDataBase current = enumerator.Current;
					// Entries whose union id matches the player's union go to chaosgvgList, and
					// all others are treated as opponents; unions.id is read after SetData has
					// run.
					if (current.unionId == Profile.Instance.userUnion.unions.id)
					{
						Profile.Instance.userUnion.chaosgvgList.Add(Data.CreateObject<UnionGvgData>(current));
					}
					else
					{
						Profile.Instance.userUnion.chaosgvgTargetList.Add(Data.CreateObject<UnionGvgData>(current));
					}
				}
			}
		}
		// Next refresh time is 120 seconds out, e.g. 5000 becomes 5120.
		Profile.Instance.userUnion.uniongvgTime = TimeUtil.GetNowInt() + 120;
		Profile.Instance.userUnion.genertime(this.getInfoData.timeStr);
		base.resultHandler();
	}
}
