using UnityEngine;
/// <summary>
/// Wraps "req.union.gvgFightBegin" with a single vsId: the constructor serializes it with the
/// shared client fields, and HttpRequestSend stores the decoded reply in getInfoData and updates
/// server time.
/// </summary>
public class RpcUniongvgfightbeginBase : RpcBase
{
/**
* 发送数据结构
*/
	public UniongvgfightbeginSendBase sendData;
/**
* 接收数据结构
*/
	public UniongvgfightbeginReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUniongvgfightbeginBase(int vsId)
	{
		this.sendData = new UniongvgfightbeginSendBase();
		this.sendData.vsId = vsId;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.gvgFightBegin";
		// method is kept apart from sendData, so the call name is not part of the serialized
		// payload.
		postdata = serial<UniongvgfightbeginSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UniongvgfightbeginReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
