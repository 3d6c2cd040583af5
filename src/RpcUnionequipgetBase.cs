using UnityEngine;
/// <summary>
/// Wraps the "req.union.equipGet" call, which takes no call-specific arguments: postdata holds only
/// the shared client fields, and the decoded reply lands in getInfoData.
/// </summary>
public class RpcUnionequipgetBase : RpcBase
{
/**
* 发送数据结构
*/
	public UnionequipgetSendBase sendData;
/**
* 接收数据结构
*/
	public UnionequipgetReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUnionequipgetBase()
	{
		this.sendData = new UnionequipgetSendBase();

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.equipGet";
		postdata = serial<UnionequipgetSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		// bytes is the inherited raw reply, and it is decoded before the time sync because
		// serverTime comes from it.
		this.getInfoData = deserial<UnionequipgetReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
