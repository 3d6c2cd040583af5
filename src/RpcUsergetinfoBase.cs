using UnityEngine;
/// <summary>
/// Wraps "req.user.getInfo" for one id: the constructor serializes it with the shared client
/// fields, and HttpRequestSend decodes the reply into getInfoData and syncs server time before the
/// base method.
/// </summary>
public class RpcUsergetinfoBase : RpcBase
{
/**
* 发送数据结构
*/
	public UsergetinfoSendBase sendData;
/**
* 接收数据结构
*/
	public UsergetinfoReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUsergetinfoBase(int id)
	{
		this.sendData = new UsergetinfoSendBase();
		// id is the only call-specific field, and everything below is shared client state.
		this.sendData.id = id;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.user.getInfo";
		postdata = serial<UsergetinfoSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UsergetinfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
