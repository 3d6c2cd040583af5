
/// <summary>
/// Builds req.hero.wear from heroId, position and equipId plus Profile and ProtoBufHttp data;
/// HttpRequestSend decodes getInfoData, applies its serverTime through TimeUtil and then lets the
/// base class finish.
/// </summary>
public class RpcHerowearBase:RpcBase{
	public HerowearSendBase sendData;
	public HerowearReturnBase getInfoData;

	public RpcHerowearBase(int heroId, int position, int equipId){
		sendData = new HerowearSendBase();
		sendData.heroId = heroId;
		sendData.position = position;
		// The three call arguments are stored unchanged; no range checks are made here.
		sendData.equipId = equipId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.hero.wear";
		postdata = serial<HerowearSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<HerowearReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
