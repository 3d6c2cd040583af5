/// <summary>
/// 宗門出現戰鬥
/// </summary>
public class RpcUnionchallengebegin : RpcUnionchallengebeginBase
{
    ChallengeInfoData infos;
    float bossinfo;
    public RpcUnionchallengebegin(ChallengeInfoData info,float bossInfo) : base(info.id)
    {
        this.bossinfo = bossInfo;
        this.infos = info;
    }

    public override void resultHandler()
    {
        // On success the union boss battle starts as a coroutine on MainGame with the challenge
        // info and the float passed to the constructor.
        MainGame.instance.StartCoroutine(BattleMain.Begin(UserFormationDataBase.TYPE_UNION_BOSS, infos , this.bossinfo));
        base.resultHandler();
    }

    public override void failHandler(string error)
    {
        if (UnionWarPopup.instance)
        {
			// Clearing warRpcTime before restarting UnionWarPopup.Begin matches
			// RpcUnionbossequip's failure path.
			Profile.Instance.userUnion.warRpcTime = 0;
            CoroutineUtil.Instance.StartCoroutine(UnionWarPopup.instance.Begin());
        }
        base.failHandler(error);
    }
}
