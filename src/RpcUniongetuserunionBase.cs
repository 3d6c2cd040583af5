using UnityEngine;
/// <summary>
/// Wraps "req.union.getUserUnion", which has no call-specific arguments: postdata carries only the
/// shared client fields, and the reply becomes getInfoData once HttpRequestSend runs.
/// </summary>
public class RpcUniongetuserunionBase : RpcBase
{
/**
* 发送数据结构
*/
	public UniongetuserunionSendBase sendData;
/**
* 接收数据结构
*/
	public UniongetuserunionReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUniongetuserunionBase()
	{
		this.sendData = new UniongetuserunionSendBase();

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.getUserUnion";
		postdata = serial<UniongetuserunionSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		// Order matters here: getInfoData must exist before its serverTime is read and before the
		// base method runs.
		this.getInfoData = deserial<UniongetuserunionReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
