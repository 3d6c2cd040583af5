/// <summary>
/// Sends req.user.savePushFlag with the given pushFlag string and decodes the reply; the shared
/// session fields come from Profile when the object is built.
/// </summary>
public class RpcUsersavepushflagBase : RpcBase
{
    public UsersavepushflagSendBase sendData;
    public UsersavepushflagReturnBase getInfoData;

    public RpcUsersavepushflagBase(string pushFlag)
    {
        sendData = new UsersavepushflagSendBase();
		sendData.pushFlag = pushFlag;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.user.savePushFlag";
		postdata = serial<UsersavepushflagSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        // Reply bytes become getInfoData and set the server time before the base runs.
        getInfoData = deserial<UsersavepushflagReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
