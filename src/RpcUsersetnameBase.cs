/// <summary>
/// Sends req.user.setName with the given name and decodes the reply.
/// </summary>
public class RpcUsersetnameBase : RpcBase
{
    public UsersetnameSendBase sendData;
    public UsersetnameReturnBase getInfoData;

    /// <summary>
    /// Values from Profile are captured at construction, not at send time.
    /// </summary>
    public RpcUsersetnameBase(string name)
    {
        sendData = new UsersetnameSendBase();
		sendData.name = name;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.user.setName";
		postdata = serial<UsersetnameSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        // Each reply updates the server time from its serverTime field before the base runs.
        getInfoData = deserial<UsersetnameReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
