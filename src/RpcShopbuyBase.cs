/*
 * Builds a purchase request from shop type and shop id plus the shared Profile values, serialized
 * into postdata for req.shop.buy.
 */
using ProtoBuf;

public class RpcShopbuyBase : RpcBase
{
	public ShopbuySendBase sendData;
	public ShopbuyReturnBase getInfoData;
	public RpcShopbuyBase(int shopType, int shopId)
	{
		sendData = new ShopbuySendBase();
		sendData.shopType = shopType;
		sendData.shopId = shopId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;

		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.shop.buy";
		postdata = serial<ShopbuySendBase>(sendData);
	}
	/// <summary>
	/// The reply bytes become getInfoData, and its serverTime resets the service clock before the
	/// base method continues.
	/// </summary>
	public override void HttpRequestSend()
	{
		getInfoData = deserial<ShopbuyReturnBase>(bytes);
		TimeUtil.SetServiceTime(getInfoData.serverTime);
		base.HttpRequestSend();
	}
}
