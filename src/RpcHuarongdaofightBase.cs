
/// <summary>
/// Sends id plus the heroStr and vsHeroStr strings to req.huarongdao.fight with the shared client
/// fields; the decoded reply is stored in getInfoData and its serverTime applied before RpcBase
/// continues.
/// </summary>
public class RpcHuarongdaofightBase:RpcBase{
	public HuarongdaofightSendBase sendData;
	public HuarongdaofightReturnBase getInfoData;

	public RpcHuarongdaofightBase(int id, string heroStr, string vsHeroStr){
		sendData = new HuarongdaofightSendBase();
		sendData.id = id;
		sendData.heroStr = heroStr;
		// Both hero strings are forwarded unchanged; their format is not checked here.
		sendData.vsHeroStr = vsHeroStr;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.huarongdao.fight";
		postdata = serial<HuarongdaofightSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<HuarongdaofightReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
