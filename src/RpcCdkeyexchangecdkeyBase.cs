/*
 * Sends req.cdkey.exchangeCdKey with the cdKey string plus the common client fields, serialized at
 * construction. HttpRequestSend decodes the reply into getInfoData, updates the service time from
 * its serverTime, then runs the base handling.
 */
using UnityEngine;


public class RpcCdkeyexchangecdkeyBase : RpcBase
{
	//function exchangeCdKey(cdKey)
	public CdkeyexchangecdkeySendBase sendData;
	public CdkeyexchangecdkeyReturnBase getInfoData;
	public RpcCdkeyexchangecdkeyBase(string cdKey)
	{
		sendData = new CdkeyexchangecdkeySendBase();
		// cdKey goes into the body unchanged; it is not trimmed or checked for null or empty here.
		sendData.cdKey = cdKey;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.cdkey.exchangeCdKey";
		// The body is serialized after cdKey and every Profile field are assigned.
		postdata = serial<CdkeyexchangecdkeySendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// getInfoData is set before base.HttpRequestSend runs.
		getInfoData = deserial<CdkeyexchangecdkeyReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
