/*
 * Requests rune information with no arguments of its own; the body carries only the common Profile
 * and ProtoBufHttp fields.
 */
using ProtoBuf;

public class RpcRuneinfoBase : RpcBase
{
	public RuneinfoSendBase sendData;
	public RuneinfoReturnBase getInfoData;
	public RpcRuneinfoBase()
	{
		sendData = new RuneinfoSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.rune.info";
		postdata = serial<RuneinfoSendBase>(sendData);
	}
	/// <summary>
	/// Decodes the reply into getInfoData and pushes its serverTime to TimeUtil before the base
	/// method runs.
	/// </summary>
	public override void HttpRequestSend()
	{
		getInfoData = deserial<RuneinfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
