/*
 * Sends an equipment id and num to req.store.sell; the body also carries the common Profile and
 * ProtoBufHttp values read when the object is constructed.
 */
using ProtoBuf;

public class RpcStoresellBase : RpcBase
{
	public StoresellSendBase sendData;
	public StoresellReturnBase getInfoData;
	public RpcStoresellBase(int equipId, int num)
	{
		sendData = new StoresellSendBase();
		sendData.equipId = equipId;
		sendData.num = num;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		// getReconnet is read at construction, so its value is fixed for this request object.
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.store.sell";
		postdata = serial<StoresellSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<StoresellReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
