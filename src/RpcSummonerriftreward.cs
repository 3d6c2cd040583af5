/// <summary>
/// 召喚師戰場戰鬥勝利後的獎勵
/// </summary>
public class RpcSummonerriftreward : RpcSummonerriftrewardBase
{
    /// <summary>
    /// Only win is passed to the base request; id is not used.
    /// </summary>
    public RpcSummonerriftreward(int id,int win) : base(win)
    {

    }

    public override void resultHandler()
    {
        base.resultHandler();
    }
}
