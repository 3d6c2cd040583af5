using UnityEngine;
/// <summary>
/// Wraps "req.union.gvgJoin", which takes no call-specific input: the constructor serializes only
/// the shared client fields, and HttpRequestSend fills getInfoData from the reply before the base
/// method.
/// </summary>
public class RpcUniongvgjoinBase : RpcBase
{
/**
* 发送数据结构
*/
	public UniongvgjoinSendBase sendData;
/**
* 接收数据结构
*/
	public UniongvgjoinReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUniongvgjoinBase()
	{
		this.sendData = new UniongvgjoinSendBase();

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.gvgJoin";
		postdata = serial<UniongvgjoinSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		// The time update reads the freshly decoded object, so it must follow this line.
		this.getInfoData = deserial<UniongvgjoinReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
