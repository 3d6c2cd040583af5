/// <summary>
/// Locks a union battle target and opens the attack battle against it. On failure it reloads the
/// union chaos battle view instead.
/// </summary>
public class RpcUniongvgfightbegin : RpcUniongvgfightbeginBase
{
	private UnionGvgData pro;

	public RpcUniongvgfightbegin(UnionGvgData prot) : base(prot.userId)
	{
		this.pro = prot;
	}

	public override void resultHandler()
	{
		// The lock is written to the same object the caller passed in.
		this.pro.lockStatus = 1;
		this.pro.lockTime = TimeUtil.GetNowInt();
		MainGame.instance.StartCoroutine(BattleMain.Begin(UserFormationDataBase.TYPE_GVG_ATTACK, this.pro, 0f));
		base.resultHandler();
	}

	public override void failHandler(string error)
	{
		CoroutineUtil.Instance.StartCoroutine(UnionMemberPanel.gotoUnionChaosgvg());
		base.failHandler(error);
	}
}
