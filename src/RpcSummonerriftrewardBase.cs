/*
 * Reports a win value to req.summonerrift.reward with the common Profile fields, serialized up
 * front, and on reply decodes the result and updates the service time.
 */
using ProtoBuf;

public class RpcSummonerriftrewardBase : RpcBase
{
	public SummonerriftrewardSendBase sendData;
	public SummonerriftrewardReturnBase getInfoData;
	/// <summary>
	/// win is an int sent unchanged, and nothing here restricts it to two values.
	/// </summary>
	public RpcSummonerriftrewardBase(int win)
	{
		sendData = new SummonerriftrewardSendBase();
		sendData.win = win;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.summonerrift.reward";
		postdata = serial<SummonerriftrewardSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<SummonerriftrewardReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
