
/// <summary>
/// Sends one id to req.huarongdao.getReward with the common client fields; on reply, bytes become
/// getInfoData, whose serverTime is set in TimeUtil before the base handler runs.
/// </summary>
public class RpcHuarongdaogetrewardBase:RpcBase{
	public HuarongdaogetrewardSendBase sendData;
	public HuarongdaogetrewardReturnBase getInfoData;

	public RpcHuarongdaogetrewardBase(int id){
		sendData = new HuarongdaogetrewardSendBase();
		sendData.id = id;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.huarongdao.getReward";
		// From here on the body is fixed; editing sendData does not change postdata in this class.
		postdata = serial<HuarongdaogetrewardSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<HuarongdaogetrewardReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
