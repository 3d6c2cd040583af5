/// <summary>
/// Submits the damage dealt to the world boss, then asks an open boss screen to reload.
/// </summary>
public class RpcWorldbosschallenge : RpcWorldbosschallengeBase
{
	public RpcWorldbosschallenge(int harm) : base(harm)
	{
	}

	public override void resultHandler()
	{
		if (WorldBossUI.instance != null)
		{
			WorldBossUI.instance.Request();
		}
		base.resultHandler();
	}
}
