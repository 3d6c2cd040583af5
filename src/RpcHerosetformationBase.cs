
/// <summary>
/// Sends a formation change to req.hero.setFormation: type, the heroStr string and talentPageId go
/// in with the shared Profile fields, and the decoded reply's serverTime updates TimeUtil before
/// the base handler runs.
/// </summary>
public class RpcHerosetformationBase:RpcBase{
	public HerosetformationSendBase sendData;
	public HerosetformationReturnBase getInfoData;

	public RpcHerosetformationBase(int type, string heroStr, int talentPageId){
		sendData = new HerosetformationSendBase();
		sendData.type = type;
		// heroStr is passed through as given; no parsing or checks happen here.
		sendData.heroStr = heroStr;
		sendData.talentPageId = talentPageId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.hero.setFormation";
		postdata = serial<HerosetformationSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<HerosetformationReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
