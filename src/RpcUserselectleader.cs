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
		// Closing it ends the guide battle: the city opens, where guide 904 goes on.
		gainHeroUI.OnQuit = delegate { MainGame.instance.StartCoroutine(EndGuideBattle(BattleMain.Instance)); };
		base.resultHandler();
	}

	private static System.Collections.IEnumerator EndGuideBattle(BattleMain battle)
	{
		yield return MainGame.instance.StartCoroutine(battle.EndGuideBattle());
		// At the end of a frame, as LoginUI opens it, so that MainUI has started when the city
		// says it has loaded, and its guide goes on.
		yield return new UnityEngine.WaitForEndOfFrame();
		UIManager.CloseAll(true);
		UIManager.Open<MainUI>();
	}

	private void showOtherHero()
	{
	}
}
