
/// <summary>
/// Sends mailId and an int action to req.mail.read with the common client fields; the decoded reply
/// lands in getInfoData and updates server time ahead of base processing.
/// </summary>
public class RpcMailreadBase:RpcBase{
	public MailreadSendBase sendData;
	public MailreadReturnBase getInfoData;

	public RpcMailreadBase(int mailId, int action){
		sendData = new MailreadSendBase();
		sendData.mailId = mailId;
		// action is forwarded unchanged; its allowed values are not checked here.
		sendData.action = action;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.mail.read";
		postdata = serial<MailreadSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		getInfoData = deserial<MailreadReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
