using UnityEngine;
/// <summary>
/// Wraps "req.user.checkLevel": the constructor sends the given level with the shared client
/// fields, and HttpRequestSend decodes the reply into getInfoData, applies its serverTime and calls
/// the base method.
/// </summary>
public class RpcUserchecklevelBase : RpcBase
{
/**
* 发送数据结构
*/
	public UserchecklevelSendBase sendData;
/**
* 接收数据结构
*/
	public UserchecklevelReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUserchecklevelBase(int level)
	{
		this.sendData = new UserchecklevelSendBase();
		// level is passed through as given, and no range check is done before it is serialized.
		this.sendData.level = level;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.user.checkLevel";
		postdata = serial<UserchecklevelSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UserchecklevelReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
