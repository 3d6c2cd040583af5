/*
 * Wraps the "req.union.challengeBegin" call: the constructor packs a boss id and shared client
 * fields into postdata, and HttpRequestSend decodes the reply into getInfoData before RpcBase
 * continues.
 */
using UnityEngine;
public class RpcUnionchallengebeginBase : RpcBase
{
/**
* 发送数据结构
*/
	public UnionchallengebeginSendBase sendData;
/**
* 接收数据结构
*/
	public UnionchallengebeginReturnBase getInfoData;

/**
* 构造函数
*/
	public RpcUnionchallengebeginBase(int bossId)
	{
		this.sendData = new UnionchallengebeginSendBase();
		this.sendData.bossId = bossId;

		// These shared fields are read from Profile once, at construction, not when the request is
		// sent.
		this.sendData.newHandStep = Profile.newHandStep;
		this.sendData.deviceId = Profile.deviceId;
		this.sendData.reconnect = Profile.Instance.getReconnet();
		this.sendData.version = Profile.version;
		this.sendData.opc = Profile.opc;
		this.sendData.single = ProtoBufHttp.Instance.single;
		this.sendData.package = Profile.package;
		this.sendData.device_id = Profile.device_id;

		method = "req.union.challengeBegin";
		postdata = serial<UnionchallengebeginSendBase>(sendData);
	}
    public override void HttpRequestSend()
    {
		this.getInfoData = deserial<UnionchallengebeginReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
    }
}
