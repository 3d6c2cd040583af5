/*
 * Sends a rune id, a hero id and a slot position, plus the common Profile fields, as a protobuf
 * body for req.rune.bind, and reads back a RunebindReturnBase.
 */
using ProtoBuf;

public class RpcRunebindBase : RpcBase
{
	public RunebindSendBase sendData;
	public RunebindReturnBase getInfoData;
	public RpcRunebindBase(int runeid, int heroid, int pos)
	{
		sendData = new RunebindSendBase();
		sendData.runeid = runeid;
		sendData.heroid = heroid;
		sendData.pos = pos;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.rune.bind";
		// postdata is serialized once here, so changing sendData after construction does not alter
		// the request body.
		postdata = serial<RunebindSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<RunebindReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
