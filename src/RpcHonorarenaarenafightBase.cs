
/// <summary>
/// Sends x, y and the friends string to req.honorArena.arenaFight alongside the common Profile
/// fields; the decoded reply updates server time through TimeUtil before base.HttpRequestSend runs.
/// </summary>
public class RpcHonorarenaarenafightBase:RpcBase{
	public HonorarenaarenafightSendBase sendData;
	public HonorarenaarenafightReturnBase getInfoData;

	public RpcHonorarenaarenafightBase(int x, int y, string friends){
		sendData = new HonorarenaarenafightSendBase();
		sendData.x = x;
		sendData.y = y;
		// friends is forwarded as given and is not split or validated here.
		sendData.friends = friends;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.honorArena.arenaFight";
		postdata = serial<HonorarenaarenafightSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<HonorarenaarenafightReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
