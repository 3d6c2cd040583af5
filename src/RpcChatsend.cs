/// <summary>
/// Passes type, recipient id and message to its base; adds no handling.
/// </summary>
public class RpcChatsend : RpcChatsendBase
{
    public RpcChatsend(int type, int toId, string msg)
        : base(type, toId, msg)
    {
    }
    public override void resultHandler()
    {
        base.resultHandler();
    }
}
