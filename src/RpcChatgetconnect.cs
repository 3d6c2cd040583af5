/// <summary>
/// Adds nothing to its base class; the reply is handled there alone.
/// </summary>
public class RpcChatgetconnect : RpcChatgetconnectBase
{
    public RpcChatgetconnect()
    {
    }
    public override void resultHandler()
    {
        base.resultHandler();
    }
}
