/*
 * Sends req.colosseum.payTimes with no call-specific arguments, serializing only the shared client
 * fields in the constructor. HttpRequestSend decodes the reply into getInfoData, updates the
 * service time from serverTime, and then runs the base handling.
 */
using UnityEngine;


public class RpcColosseumpaytimesBase : RpcBase
{
	//function payTimes()
	public ColosseumpaytimesSendBase sendData;
	public ColosseumpaytimesReturnBase getInfoData;
	public RpcColosseumpaytimesBase()
	{
		sendData = new ColosseumpaytimesSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.colosseum.payTimes";
		// postdata is built once, after all the shared fields are assigned.
		postdata = serial<ColosseumpaytimesSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// getInfoData is set before the base call, so code reached through it can read the reply.
		getInfoData = deserial<ColosseumpaytimesReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
