
/// <summary>
/// Asks req.hero.getHeroFightNum about a given userId and type, adding the common Profile fields;
/// HttpRequestSend decodes bytes into getInfoData and passes its serverTime to TimeUtil before
/// calling the base version.
/// </summary>
public class RpcHerogetherofightnumBase:RpcBase{
	public HerogetherofightnumSendBase sendData;
	public HerogetherofightnumReturnBase getInfoData;

	public RpcHerogetherofightnumBase(int userId, int type){
		sendData = new HerogetherofightnumSendBase();
		sendData.userId = userId;
		sendData.type = type;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.hero.getHeroFightNum";
		// postdata is built only here, so later changes to sendData are not re-serialized by this
		// class.
		postdata = serial<HerogetherofightnumSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<HerogetherofightnumReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
