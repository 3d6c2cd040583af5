/*
 * Sends req.activity.getDrawInfo with aId and the common Profile and ProtoBufHttp fields,
 * serialized once in the constructor. HttpRequestSend turns the reply bytes into getInfoData,
 * passes its serverTime to TimeUtil.SetServiceTime, and then runs the base handling.
 */
using UnityEngine;


public class RpcActivitygetdrawinfoBase : RpcBase
{
	//function getDrawInfo(aId)
	public ActivitygetdrawinfoSendBase sendData;
	public ActivitygetdrawinfoReturnBase getInfoData;
	public RpcActivitygetdrawinfoBase(int aId)
	{
		sendData = new ActivitygetdrawinfoSendBase();
		sendData.aId = aId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.activity.getDrawInfo";
		// This must remain the last step of the constructor so that postdata contains every
		// assigned field.
		postdata = serial<ActivitygetdrawinfoSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// Reading serverTime on the next line depends on this decode having succeeded.
		getInfoData = deserial<ActivitygetdrawinfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
