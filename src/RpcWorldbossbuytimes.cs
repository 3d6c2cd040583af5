/// <summary>
/// After buying extra world boss attempts, raises the fight and pay counts, redraws, shows a tip
/// and charges diamonds. None of this happens unless the world boss screen is open.
/// </summary>
public class RpcWorldbossbuytimes : RpcWorldbossbuytimesBase
{
	public RpcWorldbossbuytimes()
	{
	}

	public override void resultHandler()
	{
		base.resultHandler();
		if (WorldBossUI.instance == null)
		{
			return;
		}
		WorldBossUI.instance.challengeMyTop.fightTimes++;
		WorldBossUI.instance.challengeMyTop.payTimes++;
		WorldBossUI.instance.refresh();
		UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("worldBossTips3"));
		// The diamond price is read from the open screen.
		Profile.Instance.user.AddCash(-WorldBossUI.instance.payDiamond);
	}
}
