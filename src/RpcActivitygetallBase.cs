/*
 * Requests req.activity.getAll, which takes no arguments, so the body holds only the shared
 * Profile and ProtoBufHttp fields. It is serialized at construction. HttpRequestSend decodes the
 * reply into getInfoData and updates the service time before the base call.
 */
using UnityEngine;


public class RpcActivitygetallBase : RpcBase
{
	//function getAll()
	public ActivitygetallSendBase sendData;
	public ActivitygetallReturnBase getInfoData;
	public RpcActivitygetallBase()
	{
		sendData = new ActivitygetallSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.activity.getAll";
		// Every shared field is assigned above, because postdata is fixed at this point.
		postdata = serial<ActivitygetallSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// Decoding comes first because the serverTime read on the next line comes from the decoded
		// reply.
		getInfoData = deserial<ActivitygetallReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
