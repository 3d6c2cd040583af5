/*
 * Sends req.chat.send with type, toId and msg plus the shared client fields, all serialized into
 * postdata at construction. HttpRequestSend decodes the reply bytes into getInfoData, applies
 * serverTime through TimeUtil.SetServiceTime, then defers to RpcBase.
 */
using UnityEngine;


public class RpcChatsendBase : RpcBase
{
	//function send(type, toId, msg)
	public ChatsendSendBase sendData;
	public ChatsendReturnBase getInfoData;
	public RpcChatsendBase(int type, int toId, string msg)
	{
		sendData = new ChatsendSendBase();
		sendData.type = type;
		sendData.toId = toId;
		// msg is stored as given; its length and content are not checked here.
		sendData.msg = msg;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.chat.send";
		// Serialization follows the three call arguments and the Profile fields.
		postdata = serial<ChatsendSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// getInfoData is filled before the base call continues.
		getInfoData = deserial<ChatsendReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
