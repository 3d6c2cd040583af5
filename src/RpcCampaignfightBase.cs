/*
 * Builds a req.campaign.fight request with id plus the shared client fields and serializes it
 * immediately. When the reply arrives, HttpRequestSend decodes it into getInfoData, applies
 * serverTime through TimeUtil.SetServiceTime, and calls the base method.
 */
using UnityEngine;


public class RpcCampaignfightBase : RpcBase
{
	//function fight(id)
	public CampaignfightSendBase sendData;
	public CampaignfightReturnBase getInfoData;
	public RpcCampaignfightBase(int id)
	{
		sendData = new CampaignfightSendBase();
		sendData.id = id;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		// The body is serialized only after id and every Profile field are set.
		method = "req.campaign.fight";
		postdata = serial<CampaignfightSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// Both the time update and the base call depend on this decode.
		getInfoData = deserial<CampaignfightReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
