
/// <summary>
/// Sends heroId and type to req.hero.upSkill together with the shared client fields; the reply is
/// decoded into getInfoData, whose serverTime feeds TimeUtil before the base handler continues.
/// </summary>
public class RpcHeroupskillBase:RpcBase{
	public HeroupskillSendBase sendData;
	public HeroupskillReturnBase getInfoData;

	public RpcHeroupskillBase(int heroId, int type){
		sendData = new HeroupskillSendBase();
		sendData.heroId = heroId;
		sendData.type = type;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.hero.upSkill";
		// The method name and serialized body are both fixed by the end of the constructor.
		postdata = serial<HeroupskillSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<HeroupskillReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
