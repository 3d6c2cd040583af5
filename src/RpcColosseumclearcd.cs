/// <summary>
/// Clears the arena cooldown for a fixed cash cost; ret is not checked before charging.
/// </summary>
public class RpcColosseumclearcd : RpcColosseumclearcdBase
{
    public RpcColosseumclearcd()
    {
    }
    public override void resultHandler()
    {
		Profile.Instance.user.AddCash( -UserColosseumData.ARENA_CDCOST );
		Profile.Instance.userColosseum.challengeLastTime = 0;
		if(ArenaPanel.instance)
		{
			ArenaPanel.instance.refresh (false);
		}
        base.resultHandler();
    }
}
