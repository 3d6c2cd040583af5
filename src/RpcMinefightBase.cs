
/// <summary>
/// Packs mineId, vsId, the report string, isWin and two hero strings into a req.mine.fight request
/// with the shared client fields; the reply is decoded into getInfoData and its serverTime applied
/// before RpcBase continues.
/// </summary>
public class RpcMinefightBase:RpcBase{
	public MinefightSendBase sendData;
	public MinefightReturnBase getInfoData;

	public RpcMinefightBase(int mineId, int vsId, string report, int isWin, string hero1, string hero2){
		sendData = new MinefightSendBase();
		sendData.mineId = mineId;
		sendData.vsId = vsId;
		// All six caller values, strings included, are stored here without checks or encoding.
		sendData.report = report;
		sendData.isWin = isWin;
		sendData.hero1 = hero1;
		sendData.hero2 = hero2;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.mine.fight";
		postdata = serial<MinefightSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<MinefightReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
