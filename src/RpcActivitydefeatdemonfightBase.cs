/*
 * Sends the req.activity.defeatDemonFight call with aId and type plus the client fields read from
 * Profile and ProtoBufHttp. The body is serialized into postdata in the constructor.
 * HttpRequestSend decodes the reply bytes into getInfoData and passes its serverTime to
 * TimeUtil.SetServiceTime before handing control to the base class.
 */
using UnityEngine;


public class RpcActivitydefeatdemonfightBase : RpcBase
{
	//function defeatDemonFight(aId, type)
	public ActivitydefeatdemonfightSendBase sendData;
	public ActivitydefeatdemonfightReturnBase getInfoData;
	public RpcActivitydefeatdemonfightBase(int aId, int type)
	{
		sendData = new ActivitydefeatdemonfightSendBase();
		sendData.aId = aId;
		sendData.type = type;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		// The reconnect value is read once, when this object is built, and that value is what gets
		// serialized below.
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.activity.defeatDemonFight";
		// Serialization comes after every assignment, so a new field must be set above this line
		// to reach the request body.
		postdata = serial<ActivitydefeatdemonfightSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// The reply is decoded before base.HttpRequestSend runs, so getInfoData is already filled
		// by then.
		getInfoData = deserial<ActivitydefeatdemonfightReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
