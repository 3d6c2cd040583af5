/*
 * Requests req.union.bossInfo with only the common Profile and ProtoBufHttp fields, and keeps the
 * decoded UnionbossinfoReturnBase reply in getInfoData.
 */
using ProtoBuf;

public class RpcUnionbossinfoBase : RpcBase
{
	public UnionbossinfoSendBase sendData;
	public UnionbossinfoReturnBase getInfoData;
	/// <summary>
	/// The constructor takes no arguments, so two instances built while Profile state is unchanged
	/// carry identical bodies.
	/// </summary>
	public RpcUnionbossinfoBase()
	{
		sendData = new UnionbossinfoSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.union.bossInfo";
		postdata = serial<UnionbossinfoSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<UnionbossinfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
