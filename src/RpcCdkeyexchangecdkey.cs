/// <summary>
/// Exchanges a cd key; all reply handling is done by the base class.
/// </summary>
public class RpcCdkeyexchangecdkey : RpcCdkeyexchangecdkeyBase
{
	public RpcCdkeyexchangecdkey(string cdKey)
		: base(cdKey)
	{
	}
    public override void resultHandler()
    {
        base.resultHandler();
    }
}
