
/// <summary>
/// Reports to req.honorArena.fight with x, y and win plus the common fields; the decoded reply sets
/// server time before the base handler runs.
/// </summary>
public class RpcHonorarenafightBase:RpcBase{
	public HonorarenafightSendBase sendData;
	public HonorarenafightReturnBase getInfoData;

	public RpcHonorarenafightBase(int x, int y, int win){
		sendData = new HonorarenafightSendBase();
		sendData.x = x;
		sendData.y = y;
		// win is an int and is sent exactly as passed; no bounds check is applied here.
		sendData.win = win;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.honorArena.fight";
		postdata = serial<HonorarenafightSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<HonorarenafightReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
