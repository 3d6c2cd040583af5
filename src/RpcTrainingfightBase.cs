/*
 * Starts req.training.fight for a type and id pair with the shared Profile values and, on reply,
 * fills getInfoData and updates the service clock.
 */
using ProtoBuf;

public class RpcTrainingfightBase : RpcBase
{
	public TrainingfightSendBase sendData;
	public TrainingfightReturnBase getInfoData;
	public RpcTrainingfightBase(int type, int id)
	{
		sendData = new TrainingfightSendBase();
		sendData.type = type;
		sendData.id = id;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.training.fight";
		postdata = serial<TrainingfightSendBase>(sendData);
	}
	/// <summary>
	/// Decoding first means the base step can rely on getInfoData being set.
	/// </summary>
	public override void HttpRequestSend()
	{
		getInfoData = deserial<TrainingfightReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
