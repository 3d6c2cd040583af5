/// <summary>
/// Claims one login-total reward. It shows the items, adds the reward id to the claimed list,
/// redraws the seven-day and main screens, then unlocks the UI.
/// </summary>
public class RpcUsergettotalloginreward : RpcUsergettotalloginrewardBase
{
	private SevenDaysInfoData dat;

	public RpcUsergettotalloginreward(SevenDaysInfoData pro) : base(pro.id)
	{
		this.dat = pro;
	}

	public override void resultHandler()
	{
		Award award = new Award(Data.CreateList<ItemData>(this.getInfoData.item), null);
		award.getAward(1, string.Format(Localization.Get("mainsevendayawardtio"), this.dat.id));
		UserExtendData userExtend = Profile.Instance.userExtend;
		// The claimed list is a comma-joined string, e.g. "1,2" with id 3 becomes "1,2,3".
		userExtend.totalLoginReward = userExtend.totalLoginReward + "," + this.dat.id;
		if (SevenDayAwardUI.instance)
		{
			SevenDayAwardUI.instance.refresh();
		}
		if (MainUI.instance)
		{
			MainUI.instance.refreshSevenDay();
		}
		UIManager.Unlock();
		base.resultHandler();
	}
}
