using UnityEngine;
/// <summary>
/// Wraps "req.user.getReport": the constructor sends a string report id with the shared client
/// fields, and HttpRequestSend decodes the reply into getInfoData, applies its serverTime and calls
/// RpcBase.
/// </summary>
public class RpcUsergetreportBase : RpcBase
{
/**
* 发送数据结构
*/
	public UsergetreportSendBase sendData;
/**
* 接收数据结构
*/
	public UsergetreportReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUsergetreportBase(string reportId)
	{
		this.sendData = new UsergetreportSendBase();
		// reportId is a string, unlike the int ids most other calls here take, and it goes out
		// unchanged.
		this.sendData.reportId = reportId;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.user.getReport";
		postdata = serial<UsergetreportSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UsergetreportReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
