/// <summary>
/// 點擊開啟宗門競技場獲取狀態
/// </summary>
public class RpcSummonerriftopened : RpcSummonerriftopenedBase
{
    public RpcSummonerriftopened() : base()
    {

    }

    public override void resultHandler()
    {
        base.resultHandler();
        if (getInfoData.ret == 0)
        {
			// Marks the rift as opened in userExtend only when the server returned ret 0.
			Profile.Instance.userExtend.sRiftOpened = 1;
        }
    }
}
