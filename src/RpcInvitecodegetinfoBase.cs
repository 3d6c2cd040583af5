
/// <summary>
/// Asks req.inviteCode.getInfo about one userId, adding the shared Profile and ProtoBufHttp values;
/// the reply is decoded into getInfoData and its serverTime synced before RpcBase processing.
/// </summary>
public class RpcInvitecodegetinfoBase:RpcBase{
	public InvitecodegetinfoSendBase sendData;
	public InvitecodegetinfoReturnBase getInfoData;

	public RpcInvitecodegetinfoBase(int userId){
		sendData = new InvitecodegetinfoSendBase();
		// userId comes from the caller rather than from Profile.
		sendData.userId = userId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.inviteCode.getInfo";
		postdata = serial<InvitecodegetinfoSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<InvitecodegetinfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
