using UnityEngine;
/// <summary>
/// Wraps the argument-free "req.user.load" call: postdata holds only the shared client fields, and
/// HttpRequestSend decodes the reply into getInfoData and syncs server time before RpcBase
/// continues.
/// </summary>
public class RpcUserloadBase : RpcBase
{
/**
* 发送数据结构
*/
	public UserloadSendBase sendData;
/**
* 接收数据结构
*/
	public UserloadReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUserloadBase()
	{
		this.sendData = new UserloadSendBase();

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		// As in every wrapper here, reconnect is read through Profile.Instance when the object is
		// built, not when it is sent.
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.user.load";
		postdata = serial<UserloadSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UserloadReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
