/*
 * Builds a req.checkin.checkin request with no call-specific arguments, serializing only the
 * shared client fields in the constructor. HttpRequestSend decodes the reply into getInfoData,
 * updates the service time, and then calls the base implementation.
 */
using UnityEngine;


public class RpcCheckincheckinBase : RpcBase
{
	//function checkin()
	public CheckincheckinSendBase sendData;
	public CheckincheckinReturnBase getInfoData;
	public RpcCheckincheckinBase()
	{
		sendData = new CheckincheckinSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.checkin.checkin";
		// postdata is built once, after every field above has been set.
		postdata = serial<CheckincheckinSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// This decode runs ahead of the time update and the base call.
		getInfoData = deserial<CheckincheckinReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
