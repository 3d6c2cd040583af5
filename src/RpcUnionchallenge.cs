/// <summary>
/// 打完了宗門戰
/// </summary>
public class RpcUnionchallenge : RpcUnionchallengeBase
{
    bool win;
    int bossid;
    int harm;
    public RpcUnionchallenge(int bossId, int harm,bool win) : base(bossId, harm)
    {
        this.win = win;
        this.bossid = bossId;
        this.harm = harm;
    }

    public override void resultHandler()
    {
        // Each finished challenge records the last challenge time and adds one to the challenge
        // count, whatever the outcome.
        Profile.Instance.userExtend.challengeBossLastTime = TimeUtil.GetNowInt();
        Profile.Instance.userExtend.challengeBossTimes++;
        UnionBossData bossInfo = Profile.Instance.userUnion.getUnionWarBossById(this.bossid);
        // A boss not yet in the list is added with the NPC's full hp minus this damage, e.g. hp
        // 10000 and harm 2500 leave 7500. An existing boss loses harm from its stored hp. Both
        // cases clear the challenging user and time.
        if (bossInfo == null)
        {
            UnionBossData newBoss = new UnionBossData();
            newBoss.unionId = Profile.Instance.userUnion.unions.id;
            newBoss.bossId = bossid;
            ChallengeNpcInfoData nInfo = UserUnionData.getNpcInfo(this.bossid);
            newBoss.hp = nInfo.hp - this.harm;
            newBoss.challengeUser = newBoss.challengeTime = 0;
            Profile.Instance.userUnion.unionBoss.Add(newBoss);
        }
        else {
            bossInfo.challengeUser = bossInfo.challengeTime = 0;
            bossInfo.hp -= this.harm;
        }
        if (this.win) {
            // showBossId runs after the hp update above.
            Profile.Instance.userUnion.unions.openBossId = Profile.Instance.userUnion.showBossId();
        }
        base.resultHandler();
    }
}
