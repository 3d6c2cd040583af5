/// <summary>
/// After the base handler runs, copies the reply's boss data, both top-challenge lists and the
/// player's own entry as typed objects into an open WorldBossUI, then refreshes it; it does nothing
/// if that UI is not open.
/// </summary>
public class RpcWorldbossgetinfo : RpcWorldbossgetinfoBase
{
	public RpcWorldbossgetinfo()
	{
	}

    public override void resultHandler()
    {
        base.resultHandler();
        if (WorldBossUI.instance != null)
        {
            WorldBossUI.instance.worldBossData = Data.CreateObject<WorldBossData>( getInfoData.worldBoss);

            WorldBossUI.instance.challengeOnceTop = Data.CreateList<WorldBossChallengeData>(getInfoData.challengeOnceTop);
 
            WorldBossUI.instance.challengeTotalTop = Data.CreateList<WorldBossChallengeData>(getInfoData.challengeTop);

            WorldBossUI.instance.challengeMyTop = Data.CreateObject<WorldBossChallengeData>(getInfoData.UserChallenge);
            WorldBossUI.instance.refresh();
        }
    }
}
