/// <summary>
/// Sends req.user.saveStep2 with step alongside Profile.newHandStep, so the request carries both
/// the given step and the profile's current one.
/// </summary>
public class RpcUsersavestep2Base : RpcBase
{
    public Usersavestep2SendBase sendData;
    public Usersavestep2ReturnBase getInfoData;

    public RpcUsersavestep2Base(int step)
    {
        sendData = new Usersavestep2SendBase();
		sendData.step = step;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.user.saveStep2";
		postdata = serial<Usersavestep2SendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        // Ordered so the base call sees the decoded reply and updated server time.
        getInfoData = deserial<Usersavestep2ReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
