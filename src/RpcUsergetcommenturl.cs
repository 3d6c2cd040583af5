/// <summary>
/// Requests a comment address for a type; only base handling follows.
/// </summary>
public class RpcUsergetcommenturl : RpcUsergetcommenturlBase
{
	public RpcUsergetcommenturl(int type) : base(type)
	{
	}

	public override void resultHandler()
	{
		base.resultHandler();
	}
}
