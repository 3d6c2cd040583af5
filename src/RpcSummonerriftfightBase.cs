/*
 * Starts a req.summonerrift.fight call for one id, packing it with the shared Profile values, and
 * decodes SummonerriftfightReturnBase when the reply arrives.
 */
using ProtoBuf;

public class RpcSummonerriftfightBase : RpcBase
{
	public SummonerriftfightSendBase sendData;
	public SummonerriftfightReturnBase getInfoData;
	public RpcSummonerriftfightBase(int id)
	{
		sendData = new SummonerriftfightSendBase();
		sendData.id = id;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.summonerrift.fight";
		postdata = serial<SummonerriftfightSendBase>(sendData);
	}
	/// <summary>
	/// getInfoData stays null until this override runs, so code reading it must wait until the
	/// reply has been handled.
	/// </summary>
	public override void HttpRequestSend()
	{
		getInfoData = deserial<SummonerriftfightReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
