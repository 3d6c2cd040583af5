/// <summary>
/// Sends req.worldBoss.challenge with the harm value and the session fields, and decodes the reply.
/// </summary>
public class RpcWorldbosschallengeBase : RpcBase
{
    public WorldbosschallengeSendBase sendData;
    public WorldbosschallengeReturnBase getInfoData;

    public RpcWorldbosschallengeBase(int harm)
    {
        sendData = new WorldbosschallengeSendBase();
		// harm is copied into sendData unchanged.
		sendData.harm = harm;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.worldBoss.challenge";
		postdata = serial<WorldbosschallengeSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        // The reply sets getInfoData and server time before the base call runs.
        getInfoData = deserial<WorldbosschallengeReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
