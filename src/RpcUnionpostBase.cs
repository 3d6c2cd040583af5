using UnityEngine;
/// <summary>
/// Wraps "req.union.post": the constructor sends a user id, a type and a title, all ints, with the
/// shared client fields, and HttpRequestSend decodes the reply into getInfoData and updates server
/// time.
/// </summary>
public class RpcUnionpostBase : RpcBase
{
/**
* 发送数据结构
*/
	public UnionpostSendBase sendData;
/**
* 接收数据结构
*/
	public UnionpostReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUnionpostBase(int uId, int type, int title)
	{
		this.sendData = new UnionpostSendBase();
		this.sendData.uId = uId;
		this.sendData.type = type;
		// title is an int here, so callers pass a number rather than text.
		this.sendData.title = title;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.post";
		postdata = serial<UnionpostSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UnionpostReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
