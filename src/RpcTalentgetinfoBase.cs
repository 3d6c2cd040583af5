/*
 * Fetches talent data through req.talent.getInfo using only the common Profile and ProtoBufHttp
 * fields, then decodes the reply and sets the service time.
 */
using ProtoBuf;

public class RpcTalentgetinfoBase : RpcBase
{
	public TalentgetinfoSendBase sendData;
	public TalentgetinfoReturnBase getInfoData;
	public RpcTalentgetinfoBase()
	{
		sendData = new TalentgetinfoSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.talent.getInfo";
		postdata = serial<TalentgetinfoSendBase>(sendData);
	}
	/// <summary>
	/// Fills getInfoData and the service time before handing control to the base step.
	/// </summary>
	public override void HttpRequestSend()
	{
		getInfoData = deserial<TalentgetinfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
