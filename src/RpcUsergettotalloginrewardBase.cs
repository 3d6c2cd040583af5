using UnityEngine;
/// <summary>
/// Wraps "req.user.getTotalLoginReward": the constructor sends a days count with the shared client
/// fields, and HttpRequestSend decodes the reply into getInfoData, passes its serverTime to
/// TimeUtil and then calls the base method.
/// </summary>
public class RpcUsergettotalloginrewardBase : RpcBase
{
/**
* 发送数据结构
*/
	public UsergettotalloginrewardSendBase sendData;
/**
* 接收数据结构
*/
	public UsergettotalloginrewardReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUsergettotalloginrewardBase(int days)
	{
		this.sendData = new UsergettotalloginrewardSendBase();
		// days is forwarded as given, and this class does no range check on it.
		this.sendData.days = days;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.user.getTotalLoginReward";
		postdata = serial<UsergettotalloginrewardSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UsergettotalloginrewardReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
