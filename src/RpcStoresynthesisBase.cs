/*
 * Requests req.store.synthesis for one equipment id with the shared Profile fields, and stores the
 * decoded StoresynthesisReturnBase reply in getInfoData.
 */
using ProtoBuf;

public class RpcStoresynthesisBase : RpcBase
{
	public StoresynthesisSendBase sendData;
	public StoresynthesisReturnBase getInfoData;
	public RpcStoresynthesisBase(int equipId)
	{
		sendData = new StoresynthesisSendBase();
		sendData.equipId = equipId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.store.synthesis";
		postdata = serial<StoresynthesisSendBase>(sendData);
	}
	/// <summary>
	/// Sets getInfoData and the service time from the reply, then defers to the base class for the
	/// rest of the handling.
	/// </summary>
	public override void HttpRequestSend()
	{
		getInfoData = deserial<StoresynthesisReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
