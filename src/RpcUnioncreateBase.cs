using UnityEngine;
/// <summary>
/// Wraps "req.union.create": the constructor copies the union name, group number, declaration and
/// icon into sendData, adds the shared client fields and serializes it, and HttpRequestSend then
/// turns the reply bytes into getInfoData.
/// </summary>
public class RpcUnioncreateBase : RpcBase
{
/**
* 发送数据结构
*/
	public UnioncreateSendBase sendData;
/**
* 接收数据结构
*/
	public UnioncreateReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUnioncreateBase(string unionName, int qqGruop, string declaration, string unionIcon)
	{
		this.sendData = new UnioncreateSendBase();
		this.sendData.unionName = unionName;
		this.sendData.qqGruop = qqGruop;
		this.sendData.declaration = declaration;
		this.sendData.unionIcon = unionIcon;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.create";
		postdata = serial<UnioncreateSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		// getInfoData is filled and the server time set first, so both are done by the time
		// base.HttpRequestSend is entered.
		this.getInfoData = deserial<UnioncreateReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
