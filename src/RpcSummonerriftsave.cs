/// <summary>
/// 壓到據點出手後保存
/// </summary>
public class RpcSummonerriftsave : RpcSummonerriftsaveBase
{
    string tower;
    string heros;
    /// <summary>
    /// The tower and dead-hero strings are kept so that, once the server returns ret 0, the same
    /// strings become the local summoner state.
    /// </summary>
    public RpcSummonerriftsave(string towers, string dieHeros) : base(towers,dieHeros)
    {
        this.tower = towers;
        this.heros = dieHeros;
    }

    public override void resultHandler()
    {
        base.resultHandler();
        if (getInfoData.ret == 0)
        {
            Profile.Instance.userSummoner.towers = tower;
            Profile.Instance.userSummoner.dieHeros = heros;
        }
    }
}
