/*
 * Sends req.activity.shipExchange with aId and a reward string plus the shared client fields, all
 * serialized at construction. HttpRequestSend decodes the reply bytes into getInfoData, passes
 * serverTime to TimeUtil.SetServiceTime, then calls the base.
 */
using UnityEngine;


public class RpcActivityshipexchangeBase : RpcBase
{
	//function shipExchange(aId, reward)
	public ActivityshipexchangeSendBase sendData;
	public ActivityshipexchangeReturnBase getInfoData;
	public RpcActivityshipexchangeBase(int aId, string reward)
	{
		sendData = new ActivityshipexchangeSendBase();
		sendData.aId = aId;
		// The reward string is stored as given; it is not checked for null or empty here.
		sendData.reward = reward;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.activity.shipExchange";
		// postdata is taken after reward and the Profile fields are in place.
		postdata = serial<ActivityshipexchangeSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// Decoding comes first, since the time update reads serverTime from the result.
		getInfoData = deserial<ActivityshipexchangeReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
