/// <summary>
/// Picks the starting leader, shows the gained hero and starts guide 904.
/// </summary>
public class RpcUserselectleader : RpcUserselectleaderBase
{
	public RpcUserselectleader(int leaderId, string imgurl, int type) : base(leaderId, imgurl, type)
	{
	}

	public override void resultHandler()
	{
		SDK.TryPartyTrack(1);
		Profile.Instance.items = Data.CreateList<ItemData>(this.getInfoData.item);
		Profile.newHandStep = 0;
		GuideManager.StartGuide(904);
		GainHeroUI gainHeroUI = UIManager.Open<GainHeroUI>();
		// Shows the first item returned; the reply must hold at least one item.
		gainHeroUI.refresh(Profile.Instance.items[0], false);
		gainHeroUI.startCoro();
		base.resultHandler();
	}

	private void showOtherHero()
	{
	}
}
