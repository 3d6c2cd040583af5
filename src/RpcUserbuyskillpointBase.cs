using UnityEngine;
/// <summary>
/// Wraps "req.user.buySkillPoint", which takes no call-specific arguments: the constructor
/// serializes only the shared client fields, and HttpRequestSend decodes the reply, syncs server
/// time and then hands off to RpcBase.
/// </summary>
public class RpcUserbuyskillpointBase : RpcBase
{
/**
* 发送数据结构
*/
	public UserbuyskillpointSendBase sendData;
/**
* 接收数据结构
*/
	public UserbuyskillpointReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUserbuyskillpointBase()
	{
		this.sendData = new UserbuyskillpointSendBase();

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		// device_id is sent next to deviceId, and both are copied from separate Profile fields.
		this.sendData.device_id = Profile.device_id;

		method = "req.user.buySkillPoint";
		postdata = serial<UserbuyskillpointSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UserbuyskillpointReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
