/*
 * Sends an equipment id, num and a hero id to req.store.useEquip with the common Profile fields;
 * the decoded reply goes into getInfoData and resets the service time.
 */
using ProtoBuf;

public class RpcStoreuseequipBase : RpcBase
{
	public StoreuseequipSendBase sendData;
	public StoreuseequipReturnBase getInfoData;
	public RpcStoreuseequipBase(int equipId, int num, int heroId)
	{
		sendData = new StoreuseequipSendBase();
		sendData.equipId = equipId;
		sendData.num = num;
		sendData.heroId = heroId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.store.useEquip";
		// Serialization happens in the constructor, so every field must be set before this line to
		// reach the server.
		postdata = serial<StoreuseequipSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<StoreuseequipReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
