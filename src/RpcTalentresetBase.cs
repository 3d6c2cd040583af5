/*
 * Sends a page id and a type to req.talent.reset with the common Profile fields, and decodes the
 * reply, updating the service time from it.
 */
using ProtoBuf;

public class RpcTalentresetBase : RpcBase
{
	public TalentresetSendBase sendData;
	public TalentresetReturnBase getInfoData;
	public RpcTalentresetBase(int pageId, int type)
	{
		sendData = new TalentresetSendBase();
		sendData.pageId = pageId;
		sendData.type = type;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.talent.reset";
		// The body is fixed from this point, so later changes to sendData would need a fresh
		// serial call.
		postdata = serial<TalentresetSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<TalentresetReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
