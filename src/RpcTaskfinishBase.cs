/*
 * Reports one task id to req.task.finish together with the shared Profile fields, and stores the
 * decoded TaskfinishReturnBase reply.
 */
using ProtoBuf;

public class RpcTaskfinishBase : RpcBase
{
	public TaskfinishSendBase sendData;
	public TaskfinishReturnBase getInfoData;
	public RpcTaskfinishBase(int taskId)
	{
		sendData = new TaskfinishSendBase();
		sendData.taskId = taskId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.task.finish";
		postdata = serial<TaskfinishSendBase>(sendData);
	}
	/// <summary>
	/// Reply handling runs in order: decode, set the service time from serverTime, then run the
	/// base logic.
	/// </summary>
	public override void HttpRequestSend()
	{
		getInfoData = deserial<TaskfinishReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
