using UnityEngine;
/// <summary>
/// Wraps "req.union.getUnionList": the constructor sends a page number and a union id alongside the
/// shared client fields, and HttpRequestSend decodes the list reply into getInfoData and syncs
/// server time.
/// </summary>
public class RpcUniongetunionlistBase : RpcBase
{
/**
* 发送数据结构
*/
	public UniongetunionlistSendBase sendData;
/**
* 接收数据结构
*/
	public UniongetunionlistReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUniongetunionlistBase(int page, int unionId)
	{
		this.sendData = new UniongetunionlistSendBase();
		this.sendData.page = page;
		this.sendData.unionId = unionId;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.getUnionList";
		// page and unionId are fixed into postdata here, so reading a different page means
		// building new postdata.
		postdata = serial<UniongetunionlistSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UniongetunionlistReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
