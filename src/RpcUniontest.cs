/// <summary>
/// Stores the reply's union battle data into the profile's test info.
/// </summary>
public class RpcUniontest : RpcUniontestBase
{
	public RpcUniontest()
	{
	}

	public override void resultHandler()
	{
		Profile.Instance.testInfo.SetData(this.getInfoData.unionGvg);
		base.resultHandler();
	}
}
