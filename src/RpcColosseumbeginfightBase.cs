/*
 * Sends req.colosseum.beginFight with vsId plus the shared client fields, serialized into postdata
 * in the constructor. HttpRequestSend decodes the reply bytes into getInfoData, passes serverTime
 * to TimeUtil.SetServiceTime, and then calls the base.
 */
using UnityEngine;


public class RpcColosseumbeginfightBase : RpcBase
{
	//function beginFight(vsId)
	public ColosseumbeginfightSendBase sendData;
	public ColosseumbeginfightReturnBase getInfoData;
	public RpcColosseumbeginfightBase(int vsId)
	{
		sendData = new ColosseumbeginfightSendBase();
		// vsId is copied into the body unchecked.
		sendData.vsId = vsId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.colosseum.beginFight";
		// The body is serialized after vsId and the Profile fields are in place.
		postdata = serial<ColosseumbeginfightSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// The decode must happen first, because serverTime is read from its result.
		getInfoData = deserial<ColosseumbeginfightReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
