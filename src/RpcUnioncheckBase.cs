using UnityEngine;
/// <summary>
/// Wraps "req.union.check": the constructor serializes a user id and a stats value with the shared
/// client fields into postdata, and HttpRequestSend decodes the reply, updates server time and then
/// calls the base method.
/// </summary>
public class RpcUnioncheckBase : RpcBase
{
/**
* 发送数据结构
*/
	public UnioncheckSendBase sendData;
/**
* 接收数据结构
*/
	public UnioncheckReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUnioncheckBase(int uId, int stats)
	{
		this.sendData = new UnioncheckSendBase();
		this.sendData.uId = uId;
		this.sendData.stats = stats;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.check";
		// Serialization comes last so that postdata carries every field assigned above.
		postdata = serial<UnioncheckSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UnioncheckReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
