/*
 * Queries req.summonerrift.getStatus with no arguments beyond the common Profile and ProtoBufHttp
 * fields, then decodes the reply and syncs the service time.
 */
using ProtoBuf;

public class RpcSummonerriftgetstatusBase : RpcBase
{
	public SummonerriftgetstatusSendBase sendData;
	public SummonerriftgetstatusReturnBase getInfoData;
	public RpcSummonerriftgetstatusBase()
	{
		sendData = new SummonerriftgetstatusSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.summonerrift.getStatus";
		postdata = serial<SummonerriftgetstatusSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		// The reply's serverTime is passed straight to TimeUtil.SetServiceTime, with no range or
		// zero check here.
		getInfoData = deserial<SummonerriftgetstatusReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
