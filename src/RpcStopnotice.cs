/// <summary>
/// Passes the server's stop notice text to ServerStopPopup when that popup exists, then runs the
/// base handler.
/// </summary>
public class RpcStopnotice : RpcStopnoticeBase  
{
    public RpcStopnotice(string opc) : base(opc)
    {
       
    }

    public override void resultHandler()
    {
        if (ServerStopPopup.Instance) {
            ServerStopPopup.Instance.refresh(this.getInfoData.notice);
        }
        base.resultHandler();
    }
}
