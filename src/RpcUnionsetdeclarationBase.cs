using UnityEngine;
/// <summary>
/// Wraps "req.union.setDeclaration": the constructor puts the given declaration string into
/// sendData alongside the shared client fields and serializes it, and HttpRequestSend turns the
/// reply into getInfoData and applies server time.
/// </summary>
public class RpcUnionsetdeclarationBase : RpcBase
{
/**
* 发送数据结构
*/
	public UnionsetdeclarationSendBase sendData;
/**
* 接收数据结构
*/
	public UnionsetdeclarationReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUnionsetdeclarationBase(string declaration)
	{
		this.sendData = new UnionsetdeclarationSendBase();
		// The string is passed on as given, and no length or content check happens before it is
		// serialized.
		this.sendData.declaration = declaration;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.setDeclaration";
		postdata = serial<UnionsetdeclarationSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UnionsetdeclarationReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
