/// <summary>
/// Sends req.user.openSound with the given flag and decodes the reply.
/// </summary>
public class RpcUseropensoundBase : RpcBase
{
    public UseropensoundSendBase sendData;
    public UseropensoundReturnBase getInfoData;

    /// <summary>
    /// Session values are read from Profile and ProtoBufHttp now, when the request is built.
    /// </summary>
    public RpcUseropensoundBase(int flag)
    {
        sendData = new UseropensoundSendBase();
		sendData.flag = flag;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.user.openSound";
		postdata = serial<UseropensoundSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        // getInfoData is filled here, before the base call, so it is set by the time base runs.
        getInfoData = deserial<UseropensoundReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
