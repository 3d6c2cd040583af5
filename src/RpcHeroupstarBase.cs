
/// <summary>
/// Wraps req.hero.upStar for one heroId: fields are filled and serialized on construction, and the
/// reply is decoded, used to set server time, then handed to RpcBase.
/// </summary>
public class RpcHeroupstarBase:RpcBase{
	public HeroupstarSendBase sendData;
	public HeroupstarReturnBase getInfoData;

	public RpcHeroupstarBase(int heroId){
		sendData = new HeroupstarSendBase();
		sendData.heroId = heroId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.hero.upStar";
		postdata = serial<HeroupstarSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		// Only this override assigns getInfoData in this class.
		getInfoData = deserial<HeroupstarReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
