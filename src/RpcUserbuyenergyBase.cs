using UnityEngine;
/// <summary>
/// Wraps the argument-free "req.user.buyEnergy" call: postdata carries just the shared client
/// fields, and the reply is decoded into getInfoData before the base method runs.
/// </summary>
public class RpcUserbuyenergyBase : RpcBase
{
/**
* 发送数据结构
*/
	public UserbuyenergySendBase sendData;
/**
* 接收数据结构
*/
	public UserbuyenergyReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUserbuyenergyBase()
	{
		this.sendData = new UserbuyenergySendBase();

		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.user.buyEnergy";
		postdata = serial<UserbuyenergySendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UserbuyenergyReturnBase>(bytes);
		// The reply's serverTime is passed to TimeUtil on each decoded reply, the same as for
		// every other call here.
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
