/*
 * Renames a talent page via req.talent.setPageName, sending pageId and name with the shared
 * Profile fields, and decodes TalentsetpagenameReturnBase from the answer.
 */
using ProtoBuf;

public class RpcTalentsetpagenameBase : RpcBase
{
	public TalentsetpagenameSendBase sendData;
	public TalentsetpagenameReturnBase getInfoData;
	/// <summary>
	/// name is sent exactly as given; no trimming, length limit or empty check is done here.
	/// </summary>
	public RpcTalentsetpagenameBase(int pageId, string name)
	{
		sendData = new TalentsetpagenameSendBase();
		sendData.pageId = pageId;
		sendData.name = name;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.talent.setPageName";
		postdata = serial<TalentsetpagenameSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<TalentsetpagenameReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
