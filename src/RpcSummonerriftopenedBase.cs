/*
 * Sends a parameterless req.summonerrift.opened request carrying only the shared Profile fields,
 * and decodes the answer into SummonerriftopenedReturnBase.
 */
using ProtoBuf;

public class RpcSummonerriftopenedBase : RpcBase
{
	public SummonerriftopenedSendBase sendData;
	public SummonerriftopenedReturnBase getInfoData;
	/// <summary>
	/// The constructor takes no arguments, so all request content comes from Profile and
	/// ProtoBufHttp state at the moment of construction.
	/// </summary>
	public RpcSummonerriftopenedBase()
	{
		sendData = new SummonerriftopenedSendBase();
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.summonerrift.opened";
		postdata = serial<SummonerriftopenedSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<SummonerriftopenedReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
