/*
 * Sends an item id and a type to req.union.bossEquip with the shared Profile fields, and on reply
 * stores the decoded result and syncs the service clock.
 */
using ProtoBuf;

public class RpcUnionbossequipBase : RpcBase
{
	public UnionbossequipSendBase sendData;
	public UnionbossequipReturnBase getInfoData;
	/// <summary>
	/// type is passed through as an int, and this class gives it no fixed set of values.
	/// </summary>
	public RpcUnionbossequipBase(int itemId, int type)
	{
		sendData = new UnionbossequipSendBase();
		sendData.itemId = itemId;
		sendData.type = type;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.union.bossEquip";
		postdata = serial<UnionbossequipSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<UnionbossequipReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
