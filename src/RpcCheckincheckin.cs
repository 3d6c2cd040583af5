/// <summary>
/// Daily check-in: records the reward multiple, moves the status forward, grants the reward and
/// stamps the date.
/// </summary>
public class RpcCheckincheckin : RpcCheckincheckinBase
{
    public RpcCheckincheckin()
    {
    }
    public override void resultHandler()
    {
        base.resultHandler();


        if (getInfoData.ret == 0)
        {
			Profile.Instance.userCheckin.awardTimes = getInfoData.multiple;
			// The monthly count goes up only on the first check-in of the day, when status is
			// still 0.
			if(Profile.Instance.userCheckin.status == 0 )
			{
				Profile.Instance.userCheckin.count ++;
			}
			Profile.Instance.userCheckin.status ++;
			// Players at or above the VIP threshold go straight to status 2; a threshold of 0
			// turns this off. The threshold is read only when SigninPanel.Instance exists.
			if(SigninPanel.Instance != null && Profile.Instance.user.vipLevel >= SigninPanel.Instance.profile.doubleCondition && SigninPanel.Instance.profile.doubleCondition >0 )
			{
				Profile.Instance.userCheckin.status = 2;
			}

			Award award = new Award (ItemData.CreateFrom(getInfoData.reward), null);
			award.getAward (1, string.Empty);
			
			System.DateTime dtnow = TimeUtil.IntToDataTime (getInfoData.serverTime);
			// Stores the server date as a yyyyMMdd integer, for example 20240105.
			Profile.Instance.userCheckin.checkin = int.Parse(string.Format ("{0:yyyyMMdd}", dtnow));
			if(SigninPanel.Instance != null)
				SigninPanel.Instance.refresh ();
			if(MainUI.instance != null)
				MainUI.instance.refreshSign ();
        }
    }
}
