/// <summary>
/// 召喚師戰場開始戰鬥協議
/// </summary>
public class RpcSummonerriftfight : RpcSummonerriftfightBase
{
	public RpcSummonerriftfight(int id) : base(id)
    {

    }

    public override void resultHandler()
    {
        base.resultHandler();
        // After the base handler runs, the rift attempt count, last attempt time and summoner rift
        // id are copied from the reply into the profile.
        Profile.Instance.userExtend.sRiftTimes = getInfoData.sRiftTimes;
        Profile.Instance.userExtend.sRiftLastTime = getInfoData.sRiftLastTime;
        Profile.Instance.userSummoner.id = getInfoData.id;
    }

}
