/*
 * Builds a req.campaign.sweep request from id and fc plus the common client fields, and serializes
 * it in the constructor. HttpRequestSend decodes the reply into getInfoData, updates the service
 * time from it, and defers to RpcBase.
 */
using UnityEngine;


public class RpcCampaignsweepBase : RpcBase
{
	//function sweep(id, fc)
	public CampaignsweepSendBase sendData;
	public CampaignsweepReturnBase getInfoData;
	public RpcCampaignsweepBase(int id, int fc)
	{
		sendData = new CampaignsweepSendBase();
		sendData.id = id;
		// fc is stored unchanged, with no range check here.
		sendData.fc = fc;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.campaign.sweep";
		// postdata is fixed at this point, after id, fc and the shared fields are assigned.
		postdata = serial<CampaignsweepSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// getInfoData is available before base.HttpRequestSend runs.
		getInfoData = deserial<CampaignsweepReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
