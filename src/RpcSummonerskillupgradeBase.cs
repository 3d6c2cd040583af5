/*
 * Sends one skill id to req.summonerskill.upgrade with the common Profile fields and, on reply,
 * stores the decoded result and syncs the service clock.
 */
using ProtoBuf;

public class RpcSummonerskillupgradeBase : RpcBase
{
	public SummonerskillupgradeSendBase sendData;
	public SummonerskillupgradeReturnBase getInfoData;
	public RpcSummonerskillupgradeBase(int skillId)
	{
		sendData = new SummonerskillupgradeSendBase();
		sendData.skillId = skillId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.summonerskill.upgrade";
		postdata = serial<SummonerskillupgradeSendBase>(sendData);
	}
	/// <summary>
	/// Decoding comes before the base call, so anything the base does with the reply sees
	/// getInfoData already filled.
	/// </summary>
	public override void HttpRequestSend()
	{
		getInfoData = deserial<SummonerskillupgradeReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
