/*
 * Builds a req.activity.getDefeatDemonInfo request carrying aId plus the shared client fields, and
 * serializes it into postdata straight away. When the reply arrives, HttpRequestSend decodes it
 * into getInfoData, hands serverTime to TimeUtil.SetServiceTime, and only then defers to RpcBase.
 */
using UnityEngine;


public class RpcActivitygetdefeatdemoninfoBase : RpcBase
{
	//function getDefeatDemonInfo(aId)
	public ActivitygetdefeatdemoninfoSendBase sendData;
	public ActivitygetdefeatdemoninfoReturnBase getInfoData;
	public RpcActivitygetdefeatdemoninfoBase(int aId)
	{
		sendData = new ActivitygetdefeatdemoninfoSendBase();
		sendData.aId = aId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.activity.getDefeatDemonInfo";
		// The serialized form is taken after aId and the Profile fields are in place; later edits
		// to sendData are not serialized by this constructor.
		postdata = serial<ActivitygetdefeatdemoninfoSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// getInfoData and the service time are updated before base.HttpRequestSend, in that order.
		getInfoData = deserial<ActivitygetdefeatdemoninfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
