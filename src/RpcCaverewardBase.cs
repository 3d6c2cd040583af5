/*
 * Builds a req.cave.reward request from id and win plus the shared Profile fields and serializes
 * it immediately. HttpRequestSend decodes the reply bytes into getInfoData, passes serverTime to
 * TimeUtil.SetServiceTime, and then defers to RpcBase.
 */
using UnityEngine;


public class RpcCaverewardBase : RpcBase
{
	//function reward(id, win)
	public CaverewardSendBase sendData;
	public CaverewardReturnBase getInfoData;
	public RpcCaverewardBase(int id, int win)
	{
		sendData = new CaverewardSendBase();
		sendData.id = id;
		// win is sent as an int exactly as given; it is not constrained here.
		sendData.win = win;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.cave.reward";
		// postdata is built after id, win and the shared fields are set.
		postdata = serial<CaverewardSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// The decode comes before the time update and the base call.
		getInfoData = deserial<CaverewardReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
