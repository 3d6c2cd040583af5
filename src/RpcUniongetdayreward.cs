/// <summary>
/// Stamps the day-reward claim time, then shows any granted items as an award.
/// </summary>
public class RpcUniongetdayreward : RpcUniongetdayrewardBase
{
	public RpcUniongetdayreward()
	{
	}

	public override void resultHandler()
	{
		Profile.Instance.userExtend.unionDayRewardTime = TimeUtil.GetNowInt();
		// An empty item list still records the claim but opens no award window.
		if (this.getInfoData.item.Count > 0)
		{
			Award award = new Award(Data.CreateList<ItemData>(this.getInfoData.item), null);
			award.getAward(1, Localization.Get("unionboontitle"));
		}
		base.resultHandler();
	}
}
