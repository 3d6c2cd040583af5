/*
 * Requests training data via req.training.info with no arguments beyond the common Profile and
 * ProtoBufHttp fields, and decodes TraininginfoReturnBase on reply.
 */
using ProtoBuf;

public class RpcTraininginfoBase : RpcBase
{
	public TraininginfoSendBase sendData;
	public TraininginfoReturnBase getInfoData;
	public RpcTraininginfoBase()
	{
		sendData = new TraininginfoSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.training.info";
		postdata = serial<TraininginfoSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		// The serverTime from this reply is pushed to TimeUtil on every call, with no condition.
		getInfoData = deserial<TraininginfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
