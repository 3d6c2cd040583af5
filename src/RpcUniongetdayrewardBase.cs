using UnityEngine;
/// <summary>
/// Wraps "req.union.getDayReward": the constructor serializes the shared client fields alone, and
/// HttpRequestSend decodes the reply, applies its server time and then runs the base handling.
/// </summary>
public class RpcUniongetdayrewardBase : RpcBase
{
/**
* 发送数据结构
*/
	public UniongetdayrewardSendBase sendData;
/**
* 接收数据结构
*/
	public UniongetdayrewardReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUniongetdayrewardBase()
	{
		this.sendData = new UniongetdayrewardSendBase();

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		// reconnect comes from a method call on Profile.Instance, unlike the neighbouring static
		// Profile fields.
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.getDayReward";
		postdata = serial<UniongetdayrewardSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UniongetdayrewardReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
