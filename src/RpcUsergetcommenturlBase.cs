using UnityEngine;
/// <summary>
/// Wraps "req.user.getCommentUrl" with a single type argument: the constructor serializes it
/// alongside the shared client fields, and HttpRequestSend decodes the reply into getInfoData and
/// passes serverTime to TimeUtil.
/// </summary>
public class RpcUsergetcommenturlBase : RpcBase
{
/**
* 发送数据结构
*/
	public UsergetcommenturlSendBase sendData;
/**
* 接收数据结构
*/
	public UsergetcommenturlReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUsergetcommenturlBase(int type)
	{
		this.sendData = new UsergetcommenturlSendBase();
		this.sendData.type = type;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.user.getCommentUrl";
		postdata = serial<UsergetcommenturlSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UsergetcommenturlReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		// Control passes to the base implementation only after the reply is decoded and the time
		// applied.
		base.HttpRequestSend();
    }
}
