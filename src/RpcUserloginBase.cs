/// <summary>
/// Builds the req.user.login request from the two given login strings plus session fields read from
/// Profile when the object is built, and decodes the reply.
/// </summary>
public class RpcUserloginBase : RpcBase
{
    public UserloginSendBase sendData;
    public UserloginReturnBase getInfoData;

    public RpcUserloginBase(string klsso, string klperson)
    {
        sendData = new UserloginSendBase();
		sendData.klsso = klsso;
		sendData.klperson = klperson;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.user.login";
		// Serialized last, after every field above is set.
		postdata = serial<UserloginSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        // The decoded reply and server time are both ready when the base call runs.
        getInfoData = deserial<UserloginReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
