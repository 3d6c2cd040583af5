using UnityEngine;
/// <summary>
/// Wraps the argument-free "req.union.gvgInfo" call: postdata holds just the shared client fields,
/// and HttpRequestSend decodes the response into getInfoData, applies its serverTime and defers to
/// RpcBase.
/// </summary>
public class RpcUniongvginfoBase : RpcBase
{
/**
* 发送数据结构
*/
	public UniongvginfoSendBase sendData;
/**
* 接收数据结构
*/
	public UniongvginfoReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUniongvginfoBase()
	{
		this.sendData = new UniongvginfoSendBase();

		// newHandStep is copied at construction, so it reflects the step current when this object
		// is made.
		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.gvgInfo";
		postdata = serial<UniongvginfoSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UniongvginfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
