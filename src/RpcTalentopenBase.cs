/*
 * Sends a bare req.talent.open request whose body holds only shared Profile values, and keeps the
 * decoded TalentopenReturnBase reply in getInfoData.
 */
using ProtoBuf;

public class RpcTalentopenBase : RpcBase
{
	public TalentopenSendBase sendData;
	public TalentopenReturnBase getInfoData;
	/// <summary>
	/// Profile values are sampled here, so a request built early and sent later carries the older
	/// values.
	/// </summary>
	public RpcTalentopenBase()
	{
		sendData = new TalentopenSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.talent.open";
		postdata = serial<TalentopenSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<TalentopenReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
