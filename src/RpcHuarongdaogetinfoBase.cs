
/// <summary>
/// Requests req.huarongdao.getInfo, passing isRefresh through along with the Profile fields;
/// HttpRequestSend decodes getInfoData, updates the server clock, then hands off to the base class.
/// </summary>
public class RpcHuarongdaogetinfoBase:RpcBase{
	public HuarongdaogetinfoSendBase sendData;
	public HuarongdaogetinfoReturnBase getInfoData;

	public RpcHuarongdaogetinfoBase(int isRefresh){
		sendData = new HuarongdaogetinfoSendBase();
		// isRefresh is an int, not a bool, and is sent exactly as the caller gives it.
		sendData.isRefresh = isRefresh;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.huarongdao.getInfo";
		postdata = serial<HuarongdaogetinfoSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<HuarongdaogetinfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
