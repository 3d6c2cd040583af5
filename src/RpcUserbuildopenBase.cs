using UnityEngine;
/// <summary>
/// Wraps "req.user.buildOpen": the constructor sends a build id and a type with the shared client
/// fields, and HttpRequestSend decodes the reply into getInfoData and passes its serverTime to
/// TimeUtil.
/// </summary>
public class RpcUserbuildopenBase : RpcBase
{
/**
* 发送数据结构
*/
	public UserbuildopenSendBase sendData;
/**
* 接收数据结构
*/
	public UserbuildopenReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUserbuildopenBase(int buildId, int type)
	{
		this.sendData = new UserbuildopenSendBase();
		this.sendData.buildId = buildId;
		this.sendData.type = type;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.user.buildOpen";
		// Both arguments are fixed into postdata here, so sending another build id takes a new
		// instance or new postdata.
		postdata = serial<UserbuildopenSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UserbuildopenReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
