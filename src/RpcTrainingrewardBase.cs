/*
 * Sends id and win to req.training.reward with the shared Profile fields, and decodes the reply
 * into getInfoData, setting the service time from it.
 */
using ProtoBuf;

public class RpcTrainingrewardBase : RpcBase
{
	public TrainingrewardSendBase sendData;
	public TrainingrewardReturnBase getInfoData;
	/// <summary>
	/// id and win are serialized right after they are assigned below, so the body reflects only the
	/// constructor arguments.
	/// </summary>
	public RpcTrainingrewardBase(int id, int win)
	{
		sendData = new TrainingrewardSendBase();
		sendData.id = id;
		sendData.win = win;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.training.reward";
		postdata = serial<TrainingrewardSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<TrainingrewardReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
