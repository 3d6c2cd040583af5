/// <summary>
/// Sends req.user.selectLeader with leader id, image url and type plus the shared session fields,
/// and decodes the reply into getInfoData.
/// </summary>
public class RpcUserselectleaderBase : RpcBase
{
    public UserselectleaderSendBase sendData;
    public UserselectleaderReturnBase getInfoData;

    public RpcUserselectleaderBase(int leaderId, string imgurl, int type)
    {
        sendData = new UserselectleaderSendBase();
		sendData.leaderId = leaderId;
		sendData.imgurl = imgurl;
		sendData.type = type;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.user.selectLeader";
		// Serialized after all three arguments and the session fields are set.
		postdata = serial<UserselectleaderSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        // The reply sets the server time before the base call runs.
        getInfoData = deserial<UserselectleaderReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
