using UnityEngine;
/// <summary>
/// Wraps "req.union.getInfo" with no call-specific input: the constructor builds postdata from the
/// shared client fields, and HttpRequestSend fills getInfoData from the reply bytes.
/// </summary>
public class RpcUniongetinfoBase : RpcBase
{
/**
* 发送数据结构
*/
	public UniongetinfoSendBase sendData;
/**
* 接收数据结构
*/
	public UniongetinfoReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUniongetinfoBase()
	{
		this.sendData = new UniongetinfoSendBase();

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.getInfo";
		postdata = serial<UniongetinfoSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UniongetinfoReturnBase>(bytes);
		// Every reply type in these wrappers carries serverTime, and each response pushes it to
		// TimeUtil.
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
