/// <summary>
/// Sends req.user.rechargeFlag with mCardFlag plus the shared session fields read from Profile at
/// construction, and decodes the reply into getInfoData.
/// </summary>
public class RpcUserrechargeflagBase : RpcBase
{
    public UserrechargeflagSendBase sendData;
    public UserrechargeflagReturnBase getInfoData;

    public RpcUserrechargeflagBase(int mCardFlag)
    {
        sendData = new UserrechargeflagSendBase();
		sendData.mCardFlag = mCardFlag;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.user.rechargeFlag";
		// Serialized after all fields above, so each one is included in postdata.
		postdata = serial<UserrechargeflagSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        // Server time is taken from every decoded reply, before the base call runs.
        getInfoData = deserial<UserrechargeflagReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
