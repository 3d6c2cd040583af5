/// <summary>
/// Same request shape as the saveStep2 one but with method req.user.saveStep; step and the session
/// fields are packed once into postdata.
/// </summary>
public class RpcUsersavestepBase : RpcBase
{
    public UsersavestepSendBase sendData;
    public UsersavestepReturnBase getInfoData;

    /// <summary>
    /// Profile values are read here, at construction, not when the request goes out.
    /// </summary>
    public RpcUsersavestepBase(int step)
    {
        sendData = new UsersavestepSendBase();
		sendData.step = step;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.user.saveStep";
		postdata = serial<UsersavestepSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        getInfoData = deserial<UsersavestepReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
