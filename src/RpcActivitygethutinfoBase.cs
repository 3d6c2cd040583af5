/*
 * Prepares a req.activity.getHutInfo request from aId and the shared client fields, with the body
 * serialized at construction. HttpRequestSend decodes the reply into getInfoData and sets the
 * service time from it before calling the base method.
 */
using UnityEngine;


public class RpcActivitygethutinfoBase : RpcBase
{
	//function getHutInfo(aId)
	public ActivitygethutinfoSendBase sendData;
	public ActivitygethutinfoReturnBase getInfoData;
	public RpcActivitygethutinfoBase(int aId)
	{
		sendData = new ActivitygethutinfoSendBase();
		sendData.aId = aId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.activity.getHutInfo";
		// The method name and the serialized body are both set here, once, for the lifetime of
		// this object.
		postdata = serial<ActivitygethutinfoSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// getInfoData is filled before the base call, so any follow-up the base class triggers can
		// see it.
		getInfoData = deserial<ActivitygethutinfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
