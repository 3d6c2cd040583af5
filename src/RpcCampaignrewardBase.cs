/*
 * Sends req.campaign.reward with id, win, score and wkill plus the shared client fields,
 * serialized into postdata at construction. HttpRequestSend decodes the reply bytes into
 * getInfoData, forwards serverTime to TimeUtil.SetServiceTime, and then calls the base.
 */
using UnityEngine;


public class RpcCampaignrewardBase : RpcBase
{
	//function reward(id, win, score, wkill)
	public CampaignrewardSendBase sendData;
	public CampaignrewardReturnBase getInfoData;
	public RpcCampaignrewardBase(int id, int win, int score, int wkill)
	{
		sendData = new CampaignrewardSendBase();
		sendData.id = id;
		sendData.win = win;
		sendData.score = score;
		// win, score and wkill are copied into the body as plain ints; none is validated here.
		sendData.wkill = wkill;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.campaign.reward";
		// Serialization follows all four call arguments and the Profile fields.
		postdata = serial<CampaignrewardSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// The reply is decoded before serverTime is read and before the base call.
		getInfoData = deserial<CampaignrewardReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
