
/// <summary>
/// Issues req.honorArena.clearCd with only the shared client fields; HttpRequestSend decodes bytes
/// into getInfoData, forwards serverTime to TimeUtil and then calls the base implementation.
/// </summary>
public class RpcHonorarenaclearcdBase:RpcBase{
	public HonorarenaclearcdSendBase sendData;
	public HonorarenaclearcdReturnBase getInfoData;

	public RpcHonorarenaclearcdBase(){
		sendData = new HonorarenaclearcdSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.honorArena.clearCd";
		// Because only the constructor serializes, current Profile values are picked up by
		// creating a new instance.
		postdata = serial<HonorarenaclearcdSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<HonorarenaclearcdReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
