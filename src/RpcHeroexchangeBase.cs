
/// <summary>
/// Sends one heroId to req.hero.exchange along with the shared Profile and ProtoBufHttp fields,
/// serialized once in the constructor; on reply it decodes getInfoData, syncs the server clock,
/// then defers to RpcBase.
/// </summary>
public class RpcHeroexchangeBase:RpcBase{
	public HeroexchangeSendBase sendData;
	public HeroexchangeReturnBase getInfoData;

	public RpcHeroexchangeBase(int heroId){
		sendData = new HeroexchangeSendBase();
		sendData.heroId = heroId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		// Reconnect state is read when the request object is built.
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.hero.exchange";
		postdata = serial<HeroexchangeSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<HeroexchangeReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
