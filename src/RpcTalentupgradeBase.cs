/*
 * Sends a page id and a caller-formed str to req.talent.upgrade with the common Profile values,
 * then decodes the reply and syncs the service time.
 */
using ProtoBuf;

public class RpcTalentupgradeBase : RpcBase
{
	public TalentupgradeSendBase sendData;
	public TalentupgradeReturnBase getInfoData;
	/// <summary>
	/// str is forwarded untouched, so this class neither builds nor validates its contents.
	/// </summary>
	public RpcTalentupgradeBase(int pageId, string str)
	{
		sendData = new TalentupgradeSendBase();
		sendData.pageId = pageId;
		sendData.str = str;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.talent.upgrade";
		postdata = serial<TalentupgradeSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<TalentupgradeReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
