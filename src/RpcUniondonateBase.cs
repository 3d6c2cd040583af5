using UnityEngine;
/// <summary>
/// Wraps "req.union.donate" with a single type argument: the constructor serializes it with the
/// shared client fields, and HttpRequestSend decodes the response into getInfoData and passes its
/// serverTime to TimeUtil.
/// </summary>
public class RpcUniondonateBase : RpcBase
{
/**
* 发送数据结构
*/
	public UniondonateSendBase sendData;
/**
* 接收数据结构
*/
	public UniondonateReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUniondonateBase(int type)
	{
		this.sendData = new UniondonateSendBase();
		this.sendData.type = type;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		// method and postdata are the two inherited fields this constructor sets for the request.
		method = "req.union.donate";
		postdata = serial<UniondonateSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UniondonateReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
