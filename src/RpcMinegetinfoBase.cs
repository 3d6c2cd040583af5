
/// <summary>
/// Requests req.mine.getInfo with just the shared Profile and ProtoBufHttp fields; HttpRequestSend
/// decodes bytes into getInfoData, sets server time from it, and then calls the base version.
/// </summary>
public class RpcMinegetinfoBase:RpcBase{
	public MinegetinfoSendBase sendData;
	public MinegetinfoReturnBase getInfoData;

	public RpcMinegetinfoBase(){
		sendData = new MinegetinfoSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.mine.getInfo";
		postdata = serial<MinegetinfoSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		// Each call overwrites the previous getInfoData.
		getInfoData = deserial<MinegetinfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
