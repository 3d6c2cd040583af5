/*
 * Sends type and isPay to req.tavern.open with the common Profile fields, serialized in the
 * constructor, and decodes TavernopenReturnBase on reply.
 */
using ProtoBuf;

public class RpcTavernopenBase : RpcBase
{
	public TavernopenSendBase sendData;
	public TavernopenReturnBase getInfoData;
	/// <summary>
	/// Both ints pass through unchanged, and no range check on type or isPay happens here.
	/// </summary>
	public RpcTavernopenBase(int type, int isPay)
	{
		sendData = new TavernopenSendBase();
		sendData.type = type;
		sendData.isPay = isPay;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.tavern.open";
		postdata = serial<TavernopenSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<TavernopenReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
