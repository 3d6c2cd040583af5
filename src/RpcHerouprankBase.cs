
/// <summary>
/// Requests req.hero.upRank for one heroId; the constructor sets method and postdata, and
/// HttpRequestSend turns bytes into getInfoData, syncs server time, then calls RpcBase.
/// </summary>
public class RpcHerouprankBase:RpcBase{
	public HerouprankSendBase sendData;
	public HerouprankReturnBase getInfoData;

	public RpcHerouprankBase(int heroId){
		sendData = new HerouprankSendBase();
		sendData.heroId = heroId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.hero.upRank";
		postdata = serial<HerouprankSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		// Deserialization has to come first because SetServiceTime reads serverTime from
		// getInfoData.
		getInfoData = deserial<HerouprankReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
