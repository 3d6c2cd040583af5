/*
 * Builds a req.activity.getMultiReward request from aId and num plus the shared client fields and
 * serializes it immediately. HttpRequestSend decodes the reply bytes into getInfoData, forwards
 * serverTime to TimeUtil.SetServiceTime, and then defers to RpcBase.
 */
using UnityEngine;


public class RpcActivitygetmultirewardBase : RpcBase
{
	//function getMultiReward(aId, num)
	public ActivitygetmultirewardSendBase sendData;
	public ActivitygetmultirewardReturnBase getInfoData;
	public RpcActivitygetmultirewardBase(int aId, int num)
	{
		sendData = new ActivitygetmultirewardSendBase();
		sendData.aId = aId;
		// num is passed through unchecked, so a zero or negative value reaches the body unchanged.
		sendData.num = num;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.activity.getMultiReward";
		// Serialization is the last step, after aId, num and the Profile fields have been
		// assigned.
		postdata = serial<ActivitygetmultirewardSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// getInfoData must be set before the base call runs.
		getInfoData = deserial<ActivitygetmultirewardReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
