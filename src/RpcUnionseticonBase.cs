using UnityEngine;
/// <summary>
/// Wraps "req.union.setIcon": the constructor serializes the given icon string with the shared
/// client fields, and HttpRequestSend decodes the response, sets server time and then calls the
/// base method.
/// </summary>
public class RpcUnionseticonBase : RpcBase
{
/**
* 发送数据结构
*/
	public UnionseticonSendBase sendData;
/**
* 接收数据结构
*/
	public UnionseticonReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUnionseticonBase(string unionIcon)
	{
		this.sendData = new UnionseticonSendBase();
		// The icon value goes out unchanged as a string, in the same form RpcUnioncreateBase uses
		// for unionIcon.
		this.sendData.unionIcon = unionIcon;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.setIcon";
		postdata = serial<UnionseticonSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UnionseticonReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
