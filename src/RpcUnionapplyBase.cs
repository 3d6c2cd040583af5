/*
 * Sends unionId and type to req.union.apply with the common Profile values, serialized up front,
 * and decodes UnionapplyReturnBase when the reply comes back.
 */
using ProtoBuf;

public class RpcUnionapplyBase : RpcBase
{
	public UnionapplySendBase sendData;
	public UnionapplyReturnBase getInfoData;
	public RpcUnionapplyBase(int unionId, int type)
	{
		sendData = new UnionapplySendBase();
		sendData.unionId = unionId;
		sendData.type = type;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.union.apply";
		postdata = serial<UnionapplySendBase>(sendData);
	}
	/// <summary>
	/// The service time is updated from the reply before the base class handles it.
	/// </summary>
	public override void HttpRequestSend()
	{
		getInfoData = deserial<UnionapplyReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
