/// <summary>
/// Hero and position RPC whose result handling only calls the base handler.
/// </summary>
public class RpcHeroupequipvip : RpcHeroupequipvipBase
{
	public RpcHeroupequipvip(int heroId, int position) : base(heroId, position)
	{
	}
	
	public override void resultHandler()
	{
		base.resultHandler();
	}
}
