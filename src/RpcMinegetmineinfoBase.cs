
/// <summary>
/// Queries req.mine.getMineInfo for one mineId together with the common client fields; the reply is
/// decoded into getInfoData and its serverTime passed to TimeUtil before RpcBase handles it.
/// </summary>
public class RpcMinegetmineinfoBase:RpcBase{
	public MinegetmineinfoSendBase sendData;
	public MinegetmineinfoReturnBase getInfoData;

	public RpcMinegetmineinfoBase(int mineId){
		sendData = new MinegetmineinfoSendBase();
		sendData.mineId = mineId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.mine.getMineInfo";
		postdata = serial<MinegetmineinfoSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<MinegetmineinfoReturnBase>(bytes);
		// TimeUtil is updated here, before base.HttpRequestSend gets control.
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
