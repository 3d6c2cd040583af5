
/// <summary>
/// Fetches req.honorArena.info with no arguments of its own; the constructor serializes the shared
/// Profile fields, and HttpRequestSend decodes the reply, updates server time and defers to
/// RpcBase.
/// </summary>
public class RpcHonorarenainfoBase:RpcBase{
	public HonorarenainfoSendBase sendData;
	public HonorarenainfoReturnBase getInfoData;

	public RpcHonorarenainfoBase(){
		sendData = new HonorarenainfoSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.honorArena.info";
		postdata = serial<HonorarenainfoSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		// getInfoData is replaced on each call of this override.
		getInfoData = deserial<HonorarenainfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
