/*
 * Requests req.colosseum.getInfo with only the common client fields, serialized into postdata in
 * the constructor. HttpRequestSend decodes the reply into getInfoData, sets the service time from
 * it, and then calls the base implementation.
 */
using UnityEngine;


public class RpcColosseumgetinfoBase : RpcBase
{
	//function getInfo()
	public ColosseumgetinfoSendBase sendData;
	public ColosseumgetinfoReturnBase getInfoData;
	public RpcColosseumgetinfoBase()
	{
		sendData = new ColosseumgetinfoSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.colosseum.getInfo";
		// The method name and body are fixed here, after all assignments.
		postdata = serial<ColosseumgetinfoSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// getInfoData is available before base.HttpRequestSend runs.
		getInfoData = deserial<ColosseumgetinfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
