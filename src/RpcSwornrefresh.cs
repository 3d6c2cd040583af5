/// <summary>
/// 刷新處子檢測
/// </summary>
public class RpcSwornrefresh : RpcSwornrefreshBase
{
    private UserHeroData heroInfo;
    private bool isPayFlag;
    int lockid;
    public RpcSwornrefresh(UserHeroData v,int isPay,int lockId) : base(v.id,isPay,lockId)
    {
        isPayFlag = (isPay == 1);
		lockid = lockId;
        heroInfo = v;
    }

    public override void resultHandler()
    {
        // A paid refresh costs cash: LOCKREFRESH_GOLD when a lock id is set and REFRESH_GOLD
        // otherwise. A free refresh instead updates the sworn last time and count, and only when
        // the hero already has sworn info.
        if (isPayFlag) {
			if (lockid != 0) {
				Profile.Instance.user.AddCash (-UserSwornData.LOCKREFRESH_GOLD);
			} else {
				Profile.Instance.user.AddCash (-UserSwornData.REFRESH_GOLD);
			}
        } else {
            if(heroInfo.getSwornInfo()!= null){
                Profile.Instance.userExtend.swornLastTime = TimeUtil.GetNowInt();
                Profile.Instance.userExtend.swornTimes++;
            }
        }
        //删除原有的属性
        foreach (UserSwornData info in Profile.Instance.userSworn)
        {
            if (info.heroId == heroInfo.id)
            {
                Profile.Instance.userSworn.Remove(info);
                break;
            }
        }
        //追加新属性
        Profile.Instance.userSworn.Add(Data.CreateObject<UserSwornData>(getInfoData.sworn));
        heroInfo.CaluelateSwornProperty(true);
        if (SwornUI.instance)
        {
			SwornUI.instance.lockId = -1;
            SwornUI.instance.refresh();
        }
        base.resultHandler();
    }
}
