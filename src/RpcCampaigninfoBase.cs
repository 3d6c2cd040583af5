/*
 * Requests req.campaign.info with no call-specific arguments, serializing only the shared Profile
 * and ProtoBufHttp fields in the constructor. HttpRequestSend decodes the reply into getInfoData,
 * sets the service time, and then runs the base handling.
 */
using UnityEngine;


public class RpcCampaigninfoBase : RpcBase
{
	//function info()
	public CampaigninfoSendBase sendData;
	public CampaigninfoReturnBase getInfoData;
	public RpcCampaigninfoBase()
	{
		sendData = new CampaigninfoSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.campaign.info";
		// This is the final constructor step, so postdata reflects the fields as assigned above.
		postdata = serial<CampaigninfoSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// getInfoData is set before the base class continues.
		getInfoData = deserial<CampaigninfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
