/*
 * Sends a batch sell request to req.store.multiSell, carrying the caller's equipStr with the
 * shared Profile fields, and decodes StoremultisellReturnBase on reply.
 */
using ProtoBuf;

public class RpcStoremultisellBase : RpcBase
{
	public StoremultisellSendBase sendData;
	public StoremultisellReturnBase getInfoData;
	/// <summary>
	/// equipStr is forwarded as given, and nothing here builds or checks its format.
	/// </summary>
	public RpcStoremultisellBase(string equipStr)
	{
		sendData = new StoremultisellSendBase();
		sendData.equipStr = equipStr;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.store.multiSell";
		postdata = serial<StoremultisellSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<StoremultisellReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
