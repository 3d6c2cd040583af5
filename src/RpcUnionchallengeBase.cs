/*
 * Sends a boss id and harm to req.union.challenge with the shared Profile fields, then decodes
 * UnionchallengeReturnBase and updates the service time from its serverTime.
 */
using ProtoBuf;

public class RpcUnionchallengeBase : RpcBase
{
	public UnionchallengeSendBase sendData;
	public UnionchallengeReturnBase getInfoData;
	/// <summary>
	/// harm is a caller-computed int sent as is, and no bounds or overflow check is applied here.
	/// </summary>
	public RpcUnionchallengeBase(int bossId, int harm)
	{
		sendData = new UnionchallengeSendBase();
		sendData.bossId = bossId;
		sendData.harm = harm;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.union.challenge";
		postdata = serial<UnionchallengeSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<UnionchallengeReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
