/*
 * Sends req.colosseum.fight with vsId, a report string and isWin plus the shared client fields,
 * serialized at construction. HttpRequestSend decodes the reply into getInfoData, applies
 * serverTime through TimeUtil.SetServiceTime, and then defers to RpcBase.
 */
using UnityEngine;


public class RpcColosseumfightBase : RpcBase
{
	//function fight(vsId, report, isWin)
	public ColosseumfightSendBase sendData;
	public ColosseumfightReturnBase getInfoData;
	public RpcColosseumfightBase(int vsId, string report, int isWin)
	{
		sendData = new ColosseumfightSendBase();
		sendData.vsId = vsId;
		// report is stored as given; it is not checked for null or empty, and isWin is passed as a
		// plain int.
		sendData.report = report;
		sendData.isWin = isWin;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.colosseum.fight";
		// Serialization follows vsId, report, isWin and the shared fields.
		postdata = serial<ColosseumfightSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// The reply is decoded before the time update and the base call.
		getInfoData = deserial<ColosseumfightReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
