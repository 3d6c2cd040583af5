using UnityEngine;
/// <summary>
/// Wraps "req.union.getUnionMemberList" for one union id: the constructor serializes that id with
/// the shared client fields, and HttpRequestSend decodes the member-list reply into getInfoData
/// before calling the base method.
/// </summary>
public class RpcUniongetunionmemberlistBase : RpcBase
{
/**
* 发送数据结构
*/
	public UniongetunionmemberlistSendBase sendData;
/**
* 接收数据结构
*/
	public UniongetunionmemberlistReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUniongetunionmemberlistBase(int unionId)
	{
		this.sendData = new UniongetunionmemberlistSendBase();
		this.sendData.unionId = unionId;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.getUnionMemberList";
		postdata = serial<UniongetunionmemberlistSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UniongetunionmemberlistReturnBase>(bytes);
		// Server time is applied on every reply of this call, so the client clock follows whatever
		// serverTime the response carries.
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
