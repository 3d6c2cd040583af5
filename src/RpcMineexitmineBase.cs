
/// <summary>
/// Issues req.mine.exitMine for a given mineId plus Profile and ProtoBufHttp values; on reply,
/// getInfoData is filled and server time updated before base.HttpRequestSend runs.
/// </summary>
public class RpcMineexitmineBase:RpcBase{
	public MineexitmineSendBase sendData;
	public MineexitmineReturnBase getInfoData;

	public RpcMineexitmineBase(int mineId){
		sendData = new MineexitmineSendBase();
		// mineId is stored unchanged; no lookup or check happens here.
		sendData.mineId = mineId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.mine.exitMine";
		postdata = serial<MineexitmineSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<MineexitmineReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
