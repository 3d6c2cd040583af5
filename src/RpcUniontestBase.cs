using UnityEngine;
/// <summary>
/// Wraps the "req.union.test" call, which has no call-specific arguments: only the shared client
/// fields are serialized, and the reply is decoded into getInfoData.
/// </summary>
public class RpcUniontestBase : RpcBase
{
/**
* 发送数据结构
*/
	public UniontestSendBase sendData;
/**
* 接收数据结构
*/
	public UniontestReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUniontestBase()
	{
		this.sendData = new UniontestSendBase();

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.test";
		postdata = serial<UniontestSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UniontestReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		// The base method runs last, after both the decoded reply and the server time are in
		// place.
		base.HttpRequestSend();
    }
}
