
/// <summary>
/// Follows the same request-and-reply flow as the other hero calls, aimed at req.hero.upEquipVip
/// with heroId and position; getInfoData holds the decoded reply and its serverTime is pushed to
/// TimeUtil before the base call.
/// </summary>
public class RpcHeroupequipvipBase:RpcBase{
	public HeroupequipvipSendBase sendData;
	public HeroupequipvipReturnBase getInfoData;

	public RpcHeroupequipvipBase(int heroId, int position){
		sendData = new HeroupequipvipSendBase();
		sendData.heroId = heroId;
		sendData.position = position;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.hero.upEquipVip";
		// The Profile values in the body are the ones current when the constructor ran.
		postdata = serial<HeroupequipvipSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<HeroupequipvipReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
