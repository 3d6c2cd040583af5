/*
 * Builds and serializes a req.activity.drawCard request from aId, type and position plus the
 * shared Profile fields. On reply, HttpRequestSend decodes the bytes into getInfoData, applies the
 * reply's serverTime through TimeUtil.SetServiceTime, then calls the base implementation.
 */
using UnityEngine;


public class RpcActivitydrawcardBase : RpcBase
{
	//function drawCard(aId, type, position)
	public ActivitydrawcardSendBase sendData;
	public ActivitydrawcardReturnBase getInfoData;
	public RpcActivitydrawcardBase(int aId, int type, int position)
	{
		sendData = new ActivitydrawcardSendBase();
		sendData.aId = aId;
		sendData.type = type;
		// The position argument is copied into the body as given; it is not range-checked here.
		sendData.position = position;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet ();
		sendData.version = Profile.version;
		sendData.opc       = Profile.opc;
		sendData.single    = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.activity.drawCard";
		// The method name and postdata must both be set before the base class sends anything.
		postdata = serial<ActivitydrawcardSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		// getInfoData is set first, so code reached through the base call can read it.
		getInfoData = deserial<ActivitydrawcardReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
