/*
 * Requests req.cave.info, which has no arguments, so only the shared client fields are serialized
 * into postdata in the constructor. HttpRequestSend decodes the reply into getInfoData, sets the
 * service time, and then calls the base implementation.
 */
using UnityEngine;


public class RpcCaveinfoBase : RpcBase
{
	//function info()
	public CaveinfoSendBase sendData;
	public CaveinfoReturnBase getInfoData;
	public RpcCaveinfoBase()
	{
		sendData = new CaveinfoSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.cave.info";
		// Any new field has to be assigned above this line to reach the body.
		postdata = serial<CaveinfoSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// getInfoData is filled first, so the base call can rely on it.
		getInfoData = deserial<CaveinfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
