using UnityEngine;
/// <summary>
/// Wraps "req.union.gvgFight": the constructor sends a vsId, an isWin value and a report string
/// with the shared client fields, and HttpRequestSend decodes the reply and syncs server time.
/// </summary>
public class RpcUniongvgfightBase : RpcBase
{
/**
* 发送数据结构
*/
	public UniongvgfightSendBase sendData;
/**
* 接收数据结构
*/
	public UniongvgfightReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUniongvgfightBase(int vsId, int isWin, string report)
	{
		this.sendData = new UniongvgfightSendBase();
		this.sendData.vsId = vsId;
		this.sendData.isWin = isWin;
		// isWin is an int, so the caller supplies its numeric form, while report goes through
		// unchanged as a string.
		this.sendData.report = report;

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.gvgFight";
		postdata = serial<UniongvgfightSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UniongvgfightReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
