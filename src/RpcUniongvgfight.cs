/// <summary>
/// Reports a union battle's outcome and report, then advances achievement counter 21 by one.
/// </summary>
public class RpcUniongvgfight : RpcUniongvgfightBase
{
	public RpcUniongvgfight(int vsId, int isWin, string report) : base(vsId, isWin, report)
	{
	}

	public override void resultHandler()
	{
		Profile.Instance.updateAchieveNum(21, 1);
		base.resultHandler();
	}
}
