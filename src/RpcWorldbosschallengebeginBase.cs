/// <summary>
/// Sends req.worldBoss.challengeBegin with only the shared session fields and decodes the reply.
/// </summary>
public class RpcWorldbosschallengebeginBase : RpcBase
{
    public WorldbosschallengebeginSendBase sendData;
    public WorldbosschallengebeginReturnBase getInfoData;

    public RpcWorldbosschallengebeginBase()
    {
        // Profile values are read once here, when the request object is built.
        sendData = new WorldbosschallengebeginSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.worldBoss.challengeBegin";
		postdata = serial<WorldbosschallengebeginSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        // Decoding comes first so the base call sees getInfoData and the updated server time.
        getInfoData = deserial<WorldbosschallengebeginReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
