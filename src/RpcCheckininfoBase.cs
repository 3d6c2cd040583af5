/*
 * Requests req.checkin.info with only the common Profile and ProtoBufHttp fields, serialized at
 * construction. HttpRequestSend decodes the reply into getInfoData, sets the service time from
 * serverTime, and defers to the base class.
 */
using UnityEngine;


public class RpcCheckininfoBase : RpcBase
{
	//function info()
	public CheckininfoSendBase sendData;
	public CheckininfoReturnBase getInfoData;
	public RpcCheckininfoBase()
	{
		sendData = new CheckininfoSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.checkin.info";
		// This must remain the last constructor step so that postdata includes every field.
		postdata = serial<CheckininfoSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// getInfoData is ready before base.HttpRequestSend runs.
		getInfoData = deserial<CheckininfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
