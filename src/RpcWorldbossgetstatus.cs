/// <summary>
/// When MainUI exists, stores the reply's start and end times in Profile, then opens the world boss
/// screen if now lies strictly between them and otherwise shows a tip; the base handler runs last.
/// </summary>
public class RpcWorldbossgetstatus : RpcWorldbossgetstatusBase
{
	public RpcWorldbossgetstatus()
	{
	}

    public override void resultHandler()
    {
        if (MainUI.instance != null)
        {
            Profile.Instance.worldBossStartTime = getInfoData.startTime;
            Profile.Instance.worldBossEndTime = getInfoData.endTime;
            if (Profile.Instance.worldBossStartTime < TimeUtil.GetNowInt() && Profile.Instance.worldBossEndTime>TimeUtil.GetNowInt())
            {
                MainUI.instance.OpenWorldBoss();
            }
            else
            {
                UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("worldBossTips1"));
            }

        }
        base.resultHandler();
    }
}
