/*
 * Builds a req.activity.paydrawAwardRefresh request carrying aId plus the shared Profile and
 * ProtoBufHttp fields, and serializes it in the constructor. HttpRequestSend decodes the reply
 * into getInfoData, sets the service time from serverTime, and then hands control to the base
 * class.
 */
using UnityEngine;


public class RpcActivitypaydrawawardrefreshBase : RpcBase
{
	//function paydrawAwardRefresh(aId)
	public ActivitypaydrawawardrefreshSendBase sendData;
	public ActivitypaydrawawardrefreshReturnBase getInfoData;
	public RpcActivitypaydrawawardrefreshBase(int aId)
	{
		sendData = new ActivitypaydrawawardrefreshSendBase();
		sendData.aId = aId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.activity.paydrawAwardRefresh";
		// The method string and postdata are fixed here, together, once each.
		postdata = serial<ActivitypaydrawawardrefreshSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// getInfoData is ready before base.HttpRequestSend runs, so whatever that call triggers
		// can read it.
		getInfoData = deserial<ActivitypaydrawawardrefreshReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
