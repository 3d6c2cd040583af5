/*
 * Submits three ids to req.rune.smelt with the shared Profile fields, serialized at construction,
 * and on reply decodes RunesmeltReturnBase and updates the service time.
 */
using ProtoBuf;

public class RpcRunesmeltBase : RpcBase
{
	public RunesmeltSendBase sendData;
	public RunesmeltReturnBase getInfoData;
	/// <summary>
	/// The three ids are sent in argument order as id1, id2 and id3, so callers must keep that
	/// order.
	/// </summary>
	public RpcRunesmeltBase(int id1, int id2, int id3)
	{
		sendData = new RunesmeltSendBase();
		sendData.id1 = id1;
		sendData.id2 = id2;
		sendData.id3 = id3;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.rune.smelt";
		postdata = serial<RunesmeltSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<RunesmeltReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
