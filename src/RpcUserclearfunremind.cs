/// <summary>
/// Once the server clears a reminder, sets that reminder type's flag to 0 locally.
/// </summary>
public class RpcUserclearfunremind : RpcUserclearfunremindBase
{
	private int typeid;

	public RpcUserclearfunremind(int type) : base(type)
	{
		this.typeid = type;
	}

	public override void resultHandler()
	{
		Profile.Instance.userExtend.setRemindFlag(this.typeid, 0);
		base.resultHandler();
	}
}
