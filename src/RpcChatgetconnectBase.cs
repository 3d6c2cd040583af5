/*
 * Requests req.chat.getConnect with only the shared Profile and ProtoBufHttp fields, serialized in
 * the constructor. HttpRequestSend decodes the reply into getInfoData, forwards serverTime to
 * TimeUtil.SetServiceTime, and calls the base method.
 */
using UnityEngine;


public class RpcChatgetconnectBase : RpcBase
{
	//function getConnect()
	public ChatgetconnectSendBase sendData;
	public ChatgetconnectReturnBase getInfoData;
	public RpcChatgetconnectBase()
	{
		sendData = new ChatgetconnectSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.chat.getConnect";
		// The method name and postdata are both fixed here, once each.
		postdata = serial<ChatgetconnectSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// Decoding first makes serverTime and getInfoData available for the steps that follow.
		getInfoData = deserial<ChatgetconnectReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
