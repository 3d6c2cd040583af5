/*
 * Sends a hero id, isPay and lockId to req.sworn.refresh with the shared Profile fields,
 * serialized once in the constructor, and decodes SwornrefreshReturnBase on reply.
 */
using ProtoBuf;

public class RpcSwornrefreshBase : RpcBase
{
	public SwornrefreshSendBase sendData;
	public SwornrefreshReturnBase getInfoData;
	/// <summary>
	/// isPay and lockId are plain ints passed through unchanged, and no value checks happen here.
	/// </summary>
	public RpcSwornrefreshBase(int heroId, int isPay, int lockId)
	{
		sendData = new SwornrefreshSendBase();
		sendData.heroId = heroId;
		sendData.isPay = isPay;
		sendData.lockId = lockId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.sworn.refresh";
		postdata = serial<SwornrefreshSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<SwornrefreshReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
