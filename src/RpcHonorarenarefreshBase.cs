
/// <summary>
/// Calls req.honorArena.refresh with only Profile and ProtoBufHttp data; the constructor fixes
/// method and postdata, and the reply path decodes getInfoData, syncs server time, then calls the
/// base handler.
/// </summary>
public class RpcHonorarenarefreshBase:RpcBase{
	public HonorarenarefreshSendBase sendData;
	public HonorarenarefreshReturnBase getInfoData;

	public RpcHonorarenarefreshBase(){
		sendData = new HonorarenarefreshSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.honorArena.refresh";
		postdata = serial<HonorarenarefreshSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<HonorarenarefreshReturnBase>(bytes);
		// Server time is set here, ahead of any work done in base.HttpRequestSend.
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
