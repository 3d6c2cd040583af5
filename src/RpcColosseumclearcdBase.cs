/*
 * Builds a req.colosseum.clearCd request with no arguments of its own, serializing the shared
 * Profile and ProtoBufHttp fields immediately. HttpRequestSend decodes the reply into getInfoData,
 * updates the service time, and calls the base method.
 */
using UnityEngine;


public class RpcColosseumclearcdBase : RpcBase
{
	//function clearCd()
	public ColosseumclearcdSendBase sendData;
	public ColosseumclearcdReturnBase getInfoData;
	public RpcColosseumclearcdBase()
	{
		sendData = new ColosseumclearcdSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.colosseum.clearCd";
		// Every field has to be assigned above this line, since postdata is fixed here.
		postdata = serial<ColosseumclearcdSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// getInfoData is filled before the base class continues.
		getInfoData = deserial<ColosseumclearcdReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
