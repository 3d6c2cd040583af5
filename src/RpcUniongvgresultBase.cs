using UnityEngine;
/// <summary>
/// Wraps "req.union.gvgResult" with no call-specific arguments: postdata carries the shared client
/// fields, and the reply is decoded into getInfoData, with its serverTime handed to
/// TimeUtil.SetServiceTime.
/// </summary>
public class RpcUniongvgresultBase : RpcBase
{
/**
* 发送数据结构
*/
	public UniongvgresultSendBase sendData;
/**
* 接收数据结构
*/
	public UniongvgresultReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUniongvgresultBase()
	{
		this.sendData = new UniongvgresultSendBase();

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.gvgResult";
		// serial is the inherited encoder, and it runs after every field of sendData is set so
		// none is left out.
		postdata = serial<UniongvgresultSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UniongvgresultReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
