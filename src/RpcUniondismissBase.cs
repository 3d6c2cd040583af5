using UnityEngine;
/// <summary>
/// Wraps the argument-free "req.union.dismiss" call: only the shared client fields go into
/// postdata, and the reply is decoded into getInfoData, whose serverTime is passed to
/// TimeUtil.SetServiceTime.
/// </summary>
public class RpcUniondismissBase : RpcBase
{
/**
* 发送数据结构
*/
	public UniondismissSendBase sendData;
/**
* 接收数据结构
*/
	public UniondismissReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUniondismissBase()
	{
		this.sendData = new UniondismissSendBase();

		// Each value is taken as it stands when this object is built.
		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.dismiss";
		postdata = serial<UniondismissSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UniondismissReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
