/// <summary>
/// Settles an alchemy use. It counts the use, charges the diamond cost looked up by the new count,
/// and adds the gold from the reply. If the alchemy popup is open, it also shows the gain and
/// grants a multiplier achievement.
/// </summary>
public class RpcUsermidas : RpcUsermidasBase
{
	public RpcUsermidas()
	{
	}

	public override void resultHandler()
	{
		Profile.Instance.userExtend.midasTimes++;
		Profile.Instance.updateMissions(16, 0, 1);
		// Lookup uses the count after the increment, e.g. the first use reads entry 1.
		MidasInfoData midasInfoData = StaticData.Instance.midasDicitonary[Profile.Instance.userExtend.midasTimes];
		Profile.Instance.user.AddCash(-midasInfoData.cost);
		Profile.Instance.user.AddGold(this.getInfoData.goldNum);
		if (AlchemyPopup.instance)
		{
			RunningTipMgr.showFrom(string.Format(Localization.Get("alchemycontip"), this.getInfoData.goldNum), AlchemyPopup.instance.showSpt.gameObject, 2);
			AlchemyPopup.instance.refreshResState(midasInfoData.cost, this.getInfoData.goldNum, this.getInfoData.flod);
			// Multipliers 2, 3, 5 and 10 each bump their own achievement; other values, or a
			// closed popup, bump none.
			if (this.getInfoData.flod == 2)
			{
				Profile.Instance.updateAchieveNum(34, 1);
			}
			else if (this.getInfoData.flod == 3)
			{
				Profile.Instance.updateAchieveNum(35, 1);
			}
			else if (this.getInfoData.flod == 5)
			{
				Profile.Instance.updateAchieveNum(36, 1);
			}
			else if (this.getInfoData.flod == 10)
			{
				Profile.Instance.updateAchieveNum(37, 1);
			}
		}
		base.resultHandler();
	}
}
