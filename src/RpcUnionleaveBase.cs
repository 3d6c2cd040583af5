using UnityEngine;
/// <summary>
/// Wraps "req.union.leave", an argument-free call: the constructor serializes the shared client
/// fields into postdata, and HttpRequestSend decodes the reply into getInfoData and syncs the clock
/// before RpcBase.
/// </summary>
public class RpcUnionleaveBase : RpcBase
{
/**
* 发送数据结构
*/
	public UnionleaveSendBase sendData;
/**
* 接收数据结构
*/
	public UnionleaveReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUnionleaveBase()
	{
		this.sendData = new UnionleaveSendBase();

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		// getReconnet is called on the Profile singleton, so its value at construction time is
		// what gets sent.
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.leave";
		postdata = serial<UnionleaveSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UnionleaveReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
