/// <summary>
/// Sends req.user.setImg with the given img string and the session fields from Profile.
/// </summary>
public class RpcUsersetimgBase : RpcBase
{
    public UsersetimgSendBase sendData;
    public UsersetimgReturnBase getInfoData;

    public RpcUsersetimgBase(string img)
    {
        sendData = new UsersetimgSendBase();
		sendData.img = img;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.user.setImg";
		// Serialization is the constructor's last step, after every field is set.
		postdata = serial<UsersetimgSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        // Decoded before the base call so getInfoData and server time are ready for it.
        getInfoData = deserial<UsersetimgReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
