
/// <summary>
/// Takes no call-specific arguments, so the req.honorArena.buy body holds only Profile and
/// ProtoBufHttp values; the reply is decoded into getInfoData and its serverTime applied before
/// RpcBase handles the rest.
/// </summary>
public class RpcHonorarenabuyBase:RpcBase{
	public HonorarenabuySendBase sendData;
	public HonorarenabuyReturnBase getInfoData;

	public RpcHonorarenabuyBase(){
		sendData = new HonorarenabuySendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		// getReconnet is called once here, when the request object is created.
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.honorArena.buy";
		postdata = serial<HonorarenabuySendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<HonorarenabuyReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
