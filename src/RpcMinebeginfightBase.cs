
/// <summary>
/// Builds a req.mine.beginFight call for one mineId with the shared Profile data; HttpRequestSend
/// decodes getInfoData from bytes, hands its serverTime to TimeUtil, then runs RpcBase's logic.
/// </summary>
public class RpcMinebeginfightBase:RpcBase{
	public MinebeginfightSendBase sendData;
	public MinebeginfightReturnBase getInfoData;

	public RpcMinebeginfightBase(int mineId){
		sendData = new MinebeginfightSendBase();
		sendData.mineId = mineId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		// Reconnect state reflects the moment this object is constructed.
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.mine.beginFight";
		postdata = serial<MinebeginfightSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<MinebeginfightReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
