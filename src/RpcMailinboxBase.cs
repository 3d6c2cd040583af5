
/// <summary>
/// Fetches req.mail.inbox using only the shared Profile and ProtoBufHttp fields; the reply becomes
/// getInfoData and sets server time before the base handler runs.
/// </summary>
public class RpcMailinboxBase:RpcBase{
	public MailinboxSendBase sendData;
	public MailinboxReturnBase getInfoData;

	public RpcMailinboxBase(){
		sendData = new MailinboxSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"req.mail.inbox";
		postdata = serial<MailinboxSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		// Decoding comes first because the next line reads serverTime from the result.
		getInfoData = deserial<MailinboxReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
