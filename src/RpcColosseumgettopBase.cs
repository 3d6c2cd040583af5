/*
 * Builds a req.colosseum.getTop request carrying only the shared Profile and ProtoBufHttp fields,
 * serialized at construction. HttpRequestSend decodes the reply bytes into getInfoData, forwards
 * serverTime to TimeUtil.SetServiceTime, then defers to RpcBase.
 */
using UnityEngine;


public class RpcColosseumgettopBase : RpcBase
{
	//function getTop()
	public ColosseumgettopSendBase sendData;
	public ColosseumgettopReturnBase getInfoData;
	public RpcColosseumgettopBase()
	{
		sendData = new ColosseumgettopSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.colosseum.getTop";
		// A field set after this line would not be in this serialized body.
		postdata = serial<ColosseumgettopSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// The decode comes first so that serverTime can be read on the next line.
		getInfoData = deserial<ColosseumgettopReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
