/*
 * Sends req.cave.fight with type and id plus the shared Profile and ProtoBufHttp fields,
 * serialized once in the constructor. HttpRequestSend decodes the reply into getInfoData, applies
 * serverTime through TimeUtil.SetServiceTime, then calls the base.
 */
using UnityEngine;


public class RpcCavefightBase : RpcBase
{
	//function fight(type, id)
	public CavefightSendBase sendData;
	public CavefightReturnBase getInfoData;
	public RpcCavefightBase(int type, int id)
	{
		sendData = new CavefightSendBase();
		// type and id are copied in the same order as the constructor parameters; neither is
		// checked here.
		sendData.type = type;
		sendData.id = id;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.cave.fight";
		// The body is serialized only after every assignment above.
		postdata = serial<CavefightSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// The decode must succeed before serverTime can be read on the next line.
		getInfoData = deserial<CavefightReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
