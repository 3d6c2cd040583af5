
/// <summary>
/// Submits a code string to req.inviteCode.useCode with the usual client fields; HttpRequestSend
/// decodes the reply into getInfoData, applies its serverTime and then calls the base version.
/// </summary>
public class RpcInvitecodeusecodeBase:RpcBase{
	public InvitecodeusecodeSendBase sendData;
	public InvitecodeusecodeReturnBase getInfoData;

	public RpcInvitecodeusecodeBase(string code){
		sendData = new InvitecodeusecodeSendBase();
		// The code is sent as passed, with no trimming or case change.
		sendData.code = code;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.inviteCode.useCode";
		postdata = serial<InvitecodeusecodeSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<InvitecodeusecodeReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
