
/// <summary>
/// Wraps req.hero.reset for a single heroId: the constructor fills and serializes sendData, and
/// HttpRequestSend decodes the reply, updates server time and then runs RpcBase's handling.
/// </summary>
public class RpcHeroresetBase:RpcBase{
	public HeroresetSendBase sendData;
	public HeroresetReturnBase getInfoData;

	public RpcHeroresetBase(int heroId){
		sendData = new HeroresetSendBase();
		sendData.heroId = heroId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.hero.reset";
		postdata = serial<HeroresetSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		// getInfoData is set before base.HttpRequestSend, so anything the base call does can read
		// it.
		getInfoData = deserial<HeroresetReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
