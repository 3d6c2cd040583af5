/// <summary>
/// Starts a world boss challenge; only base handling follows.
/// </summary>
public class RpcWorldbosschallengebegin : RpcWorldbosschallengebeginBase
{
	public RpcWorldbosschallengebegin()
	{
	}

	public override void resultHandler()
	{
		base.resultHandler();
	}
}
