/// <summary>
/// After the server creates a union, charges the fixed creation gold and stores the new name and
/// the server-issued id on the user. It then resets the leave time to 0 and starts loading the
/// union view.
/// </summary>
public class RpcUnioncreate : RpcUnioncreateBase
{
	private string unionstr;

	public RpcUnioncreate(string unionName, int qqGruop, string declaration, string unionIcon) : base(unionName, qqGruop, declaration, unionIcon)
	{
		this.unionstr = unionName;
	}

	public override void resultHandler()
	{
		Profile.Instance.user.AddGold(-UserUnionData.CREATE_GOLD_COST);
		Profile.Instance.user.unionName = this.unionstr;
		Profile.Instance.user.unionId = this.getInfoData.unionId;
		Profile.Instance.user.leaveUnionTime = 0;
		MainGame.instance.StartCoroutine(Profile.Instance.userUnion.gotoUnion());
		Profile.Instance.updateAchieveNum(18, 1);
		base.resultHandler();
	}
}
