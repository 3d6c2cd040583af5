/// <summary>
/// Loads the queried arena position's user info and fight data into Profile's selected arena entry.
/// </summary>
public class RpcHonorarenaposinfo : RpcHonorarenaposinfoBase
{
	public RpcHonorarenaposinfo(int x, int y) : base(x, y)
	{
	}
	
	public override void resultHandler()
	{
		Profile.Instance.selectedArenaData.userInfo = this.getInfoData.userInfo;
		Profile.Instance.selectedArenaData.fightData = this.getInfoData.fightData;
		base.resultHandler();		
	}

}
