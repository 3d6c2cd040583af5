/// <summary>
/// Logs in with the two tokens, sending "test" in place of any empty one, and stores the reply's
/// opc.
/// </summary>
public class RpcUserlogin : RpcUserloginBase
{
	public RpcUserlogin(string klsso, string klperson) : base((!(klsso == string.Empty)) ? klsso : "test", (!(klperson == string.Empty)) ? klperson : "test")
	{
	}

	public override void resultHandler()
	{
		Profile.opc = this.getInfoData.opc;
		base.resultHandler();
	}
}
