/*
 * Prepares a req.campaign.addfightime request from id and the common Profile and ProtoBufHttp
 * fields, with the body serialized in the constructor. HttpRequestSend decodes the reply into
 * getInfoData, updates the service time, and then defers to RpcBase.
 */
using UnityEngine;


public class RpcCampaignaddfightimeBase : RpcBase
{
	//function addfightime(id)
	public CampaignaddfightimeSendBase sendData;
	public CampaignaddfightimeReturnBase getInfoData;
	public RpcCampaignaddfightimeBase(int id)
	{
		sendData = new CampaignaddfightimeSendBase();
		sendData.id = id;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		// All assignments above must finish before this line, because postdata is built only once.
		method = "req.campaign.addfightime";
		postdata = serial<CampaignaddfightimeSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// getInfoData is filled ahead of the base call.
		getInfoData = deserial<CampaignaddfightimeReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
