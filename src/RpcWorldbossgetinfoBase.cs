/// <summary>
/// Sends req.worldBoss.getInfo with only the session fields and decodes the reply into getInfoData.
/// </summary>
public class RpcWorldbossgetinfoBase : RpcBase
{
    public WorldbossgetinfoSendBase sendData;
    public WorldbossgetinfoReturnBase getInfoData;

    public RpcWorldbossgetinfoBase()
    {
        sendData = new WorldbossgetinfoSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.worldBoss.getInfo";
		// postdata is built after all fields are set, in the constructor.
		postdata = serial<WorldbossgetinfoSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        // serverTime from each reply updates the client's server time before the base call.
        getInfoData = deserial<WorldbossgetinfoReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
