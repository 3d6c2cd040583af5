using UnityEngine;
/// <summary>
/// Wraps "req.user.checkRechargeOrder": the constructor places a partnersorderid string in sendData
/// with the shared client fields and serializes it, and HttpRequestSend decodes the reply into
/// getInfoData and syncs server time.
/// </summary>
public class RpcUsercheckrechargeorderBase : RpcBase
{
/**
* 发送数据结构
*/
	public UsercheckrechargeorderSendBase sendData;
/**
* 接收数据结构
*/
	public UsercheckrechargeorderReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUsercheckrechargeorderBase(string partnersorderid)
	{
		this.sendData = new UsercheckrechargeorderSendBase();
		// The order id is a string and is sent unchanged, because nothing here checks it before
		// serialization.
		this.sendData.partnersorderid = partnersorderid;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.user.checkRechargeOrder";
		postdata = serial<UsercheckrechargeorderSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UsercheckrechargeorderReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
