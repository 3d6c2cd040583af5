/*
 * Asks req.shop.getInfo for a shop's contents, passing shopType and the refresh value along with
 * the common Profile fields, and decodes ShopgetinfoReturnBase on reply.
 */
using ProtoBuf;

public class RpcShopgetinfoBase : RpcBase
{
	public ShopgetinfoSendBase sendData;
	public ShopgetinfoReturnBase getInfoData;
	/// <summary>
	/// refresh is passed through as an int unchanged, and nothing here limits it to particular
	/// values.
	/// </summary>
	public RpcShopgetinfoBase(int shopType, int refresh)
	{
		sendData = new ShopgetinfoSendBase();
		sendData.shopType = shopType;
		sendData.refresh = refresh;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.shop.getInfo";
		postdata = serial<ShopgetinfoSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<ShopgetinfoReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
