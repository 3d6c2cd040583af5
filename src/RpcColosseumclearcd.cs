/// <summary>
/// Charges the fixed cooldown cost and sets the last challenge time CD_TIME into the past so the
/// cooldown counts as passed.
/// </summary>
public class RpcColosseumclearcd : RpcColosseumclearcdBase
{
    public RpcColosseumclearcd()
    {
    }
    public override void resultHandler()
    {
		Profile.Instance.user.AddCash( -UserColosseumData.ARENA_CDCOST );
		Profile.Instance.userColosseum.challengeLastTime = TimeUtil.GetNowInt() - UserColosseumDataBase.CD_TIME;
		if(ArenaPanel.instance)
		{
			ArenaPanel.instance.refresh (false);
		}
        base.resultHandler();
    }
}
