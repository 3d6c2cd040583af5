/// <summary>
/// Applies a fight reply to the shared Profile by storing the changed and big-honor arena lists,
/// the honor and the reward, and counting a day win with its timestamp.
/// </summary>
public class RpcHonorarenafight : RpcHonorarenafightBase
{
	public RpcHonorarenafight(int tileX, int tileY, int win) : base(tileX, tileY, win)
	{
	}
	
	public override void resultHandler()
	{
		Profile.Instance.changeArenaList = Data.CreateList<UserArenaData>(this.getInfoData.changData);
		Profile.Instance.arenaHonor = this.getInfoData.honor;
		// The same honor amount accumulates into both the lifetime total and the daily total.
		Profile.Instance.user.honor += this.getInfoData.honor;
		Profile.Instance.user.arenaDayWins++;
		Profile.Instance.user.arenaLastModify = TimeUtil.GetNowInt();
		Profile.Instance.userExtend.arenaDailyHonors += this.getInfoData.honor;
		Profile.Instance.arenaReward = this.getInfoData.reward;
		Profile.Instance.bigHonorList = Data.CreateList<UserArenaData>(this.getInfoData.bigHonors);
		base.resultHandler();		
	}

}
