/*
 * Sends req.activity.getShipInfo with aId and the common client fields, serialized into postdata
 * when the object is constructed. On reply, HttpRequestSend decodes getInfoData, applies its
 * serverTime through TimeUtil.SetServiceTime, and calls the base implementation.
 */
using UnityEngine;


public class RpcActivitygetshipinfoBase : RpcBase
{
	//function getShipInfo(aId)
	public ActivitygetshipinfoSendBase sendData;
	public ActivitygetshipinfoReturnBase getInfoData;
	public RpcActivitygetshipinfoBase(int aId)
	{
		sendData = new ActivitygetshipinfoSendBase();
		sendData.aId = aId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.activity.getShipInfo";
		// Any field added to the body has to be assigned before this line to be serialized.
		postdata = serial<ActivitygetshipinfoSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// This decode runs ahead of both the time update and the base call.
		getInfoData = deserial<ActivitygetshipinfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
