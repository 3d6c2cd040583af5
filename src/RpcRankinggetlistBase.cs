/*
 * Packs the ranking type with the shared Profile fields into a protobuf body for
 * req.ranking.getlist, then decodes the reply and syncs the service clock from it.
 */
using ProtoBuf;

public class RpcRankinggetlistBase : RpcBase
{
	public RankinggetlistSendBase sendData;
	public RankinggetlistReturnBase getInfoData;
	public RpcRankinggetlistBase(int type)
	{
		sendData = new RankinggetlistSendBase();
		sendData.type = type;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.ranking.getlist";
		postdata = serial<RankinggetlistSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		// Decoding happens before the base call, so getInfoData and the synced time are ready when
		// the base handling runs.
		getInfoData = deserial<RankinggetlistReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
