using UnityEngine;
/// <summary>
/// Wraps "req.user.clearFunRemind" with one type argument: the constructor serializes it with the
/// shared client fields, and HttpRequestSend stores the decoded reply in getInfoData, updates
/// server time and defers to RpcBase.
/// </summary>
public class RpcUserclearfunremindBase : RpcBase
{
/**
* 发送数据结构
*/
	public UserclearfunremindSendBase sendData;
/**
* 接收数据结构
*/
	public UserclearfunremindReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUserclearfunremindBase(int type)
	{
		this.sendData = new UserclearfunremindSendBase();
		this.sendData.type = type;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.user.clearFunRemind";
		// Serialization is the last constructor step, so it includes the type set above and every
		// shared field.
		postdata = serial<UserclearfunremindSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UserclearfunremindReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
