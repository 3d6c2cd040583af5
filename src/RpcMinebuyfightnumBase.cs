
/// <summary>
/// Sends req.mine.buyFightNum with no arguments beyond the shared client fields; the reply is
/// decoded into getInfoData and its serverTime set through TimeUtil before the base class
/// continues.
/// </summary>
public class RpcMinebuyfightnumBase:RpcBase{
	public MinebuyfightnumSendBase sendData;
	public MinebuyfightnumReturnBase getInfoData;

	public RpcMinebuyfightnumBase(){
		sendData = new MinebuyfightnumSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.mine.buyFightNum";
		// Both method and postdata are set by the time the constructor returns.
		postdata = serial<MinebuyfightnumSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<MinebuyfightnumReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
