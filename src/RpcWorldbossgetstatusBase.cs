/// <summary>
/// Sends req.worldBoss.getStatus with only the shared session fields and decodes the reply.
/// </summary>
public class RpcWorldbossgetstatusBase : RpcBase
{
    public WorldbossgetstatusSendBase sendData;
    public WorldbossgetstatusReturnBase getInfoData;

    public RpcWorldbossgetstatusBase()
    {
        // Values below are read from Profile and ProtoBufHttp at construction time.
        sendData = new WorldbossgetstatusSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.worldBoss.getStatus";
		postdata = serial<WorldbossgetstatusSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        // getInfoData and server time are set before the base call runs.
        getInfoData = deserial<WorldbossgetstatusReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
