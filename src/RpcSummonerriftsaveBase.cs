/*
 * Saves two caller-built strings, towers and dieHeros, through req.summonerrift.save with the
 * shared Profile values, and decodes SummonerriftsaveReturnBase from the reply.
 */
using ProtoBuf;

public class RpcSummonerriftsaveBase : RpcBase
{
	public SummonerriftsaveSendBase sendData;
	public SummonerriftsaveReturnBase getInfoData;
	/// <summary>
	/// Both strings are forwarded as given; this class neither builds nor checks their format, so
	/// callers own that format.
	/// </summary>
	public RpcSummonerriftsaveBase(string towers, string dieHeros)
	{
		sendData = new SummonerriftsaveSendBase();
		sendData.towers = towers;
		sendData.dieHeros = dieHeros;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.summonerrift.save";
		postdata = serial<SummonerriftsaveSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<SummonerriftsaveReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
