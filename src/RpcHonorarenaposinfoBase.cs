
/// <summary>
/// Queries req.honorArena.posInfo with x and y and the usual client fields; on reply, getInfoData
/// is filled from bytes and its serverTime handed to TimeUtil before base processing.
/// </summary>
public class RpcHonorarenaposinfoBase:RpcBase{
	public HonorarenaposinfoSendBase sendData;
	public HonorarenaposinfoReturnBase getInfoData;

	public RpcHonorarenaposinfoBase(int x, int y){
		sendData = new HonorarenaposinfoSendBase();
		// x and y are stored as given, with no range check.
		sendData.x = x;
		sendData.y = y;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.honorArena.posInfo";
		postdata = serial<HonorarenaposinfoSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<HonorarenaposinfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
