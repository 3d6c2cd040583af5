/// <summary>
/// Sends req.user.midas with no arguments of its own, only the shared session fields, and decodes
/// its reply into getInfoData.
/// </summary>
public class RpcUsermidasBase : RpcBase
{
    public UsermidasSendBase sendData;
    public UsermidasReturnBase getInfoData;

    public RpcUsermidasBase()
    {
        sendData = new UsermidasSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.user.midas";
		postdata = serial<UsermidasSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        // The reply's serverTime becomes the client's server time on every reply, before the base
        // call.
        getInfoData = deserial<UsermidasReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
