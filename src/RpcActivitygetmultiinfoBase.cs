/*
 * Requests req.activity.getMultiInfo without call-specific arguments; the body carries only the
 * shared Profile and ProtoBufHttp fields and is serialized in the constructor. HttpRequestSend
 * decodes the reply into getInfoData, updates the service time, then calls the base.
 */
using UnityEngine;


public class RpcActivitygetmultiinfoBase : RpcBase
{
	//function getMultiInfo()
	public ActivitygetmultiinfoSendBase sendData;
	public ActivitygetmultiinfoReturnBase getInfoData;
	public RpcActivitygetmultiinfoBase()
	{
		sendData = new ActivitygetmultiinfoSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.activity.getMultiInfo";
		// postdata is built after all fields are set; nothing in this class rebuilds it later.
		postdata = serial<ActivitygetmultiinfoSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// The decode happens first because serverTime and getInfoData both come from it.
		getInfoData = deserial<ActivitygetmultiinfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
