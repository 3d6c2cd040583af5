
/// <summary>
/// Builds a req.hero.upEquip call from heroId, position and materialStr plus the common Profile and
/// ProtoBufHttp values; on reply, getInfoData is decoded and the server time set before base
/// processing.
/// </summary>
public class RpcHeroupequipBase:RpcBase{
	public HeroupequipSendBase sendData;
	public HeroupequipReturnBase getInfoData;

	public RpcHeroupequipBase(int heroId, int position, string materialStr){
		sendData = new HeroupequipSendBase();
		sendData.heroId = heroId;
		sendData.position = position;
		sendData.materialStr = materialStr;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		// single is read from ProtoBufHttp.Instance when this object is built.
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.hero.upEquip";
		postdata = serial<HeroupequipSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<HeroupequipReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
