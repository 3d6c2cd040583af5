/// <summary>
/// 召喚師戰場獲取狀態
/// </summary>
public class RpcSummonerriftgetstatus : RpcSummonerriftgetstatusBase
{
	public RpcSummonerriftgetstatus() : base()
	{

	}

    public override void resultHandler()
    {
        base.resultHandler();
        if (getInfoData.ret == 0)
        {
            // On ret 0 the summoner rift record is replaced from the reply. Dead heroes and then
            // towers are initialised afterwards, in that order.
            Profile.Instance.userSummoner.SetData(getInfoData.userSummonerRift);
            Profile.Instance.userSummoner.InitDieheroes();
            Profile.Instance.userSummoner.InitTowers();
        }
    }
}
