/// <summary>
/// Sends req.worldBoss.buyTimes, which takes no argument of its own, only the shared session
/// fields, and decodes the reply.
/// </summary>
public class RpcWorldbossbuytimesBase : RpcBase
{
    public WorldbossbuytimesSendBase sendData;
    public WorldbossbuytimesReturnBase getInfoData;

    public RpcWorldbossbuytimesBase()
    {
        sendData = new WorldbossbuytimesSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.worldBoss.buyTimes";
		// Serialized in the constructor, so the values are the ones Profile held when the object
		// was built.
		postdata = serial<WorldbossbuytimesSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        getInfoData = deserial<WorldbossbuytimesReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
