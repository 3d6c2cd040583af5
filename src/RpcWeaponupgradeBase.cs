/// <summary>
/// Sends req.weapon.upgrade for weaponId with the shared session fields and decodes the reply.
/// </summary>
public class RpcWeaponupgradeBase : RpcBase
{
    public WeaponupgradeSendBase sendData;
    public WeaponupgradeReturnBase getInfoData;

    /// <summary>
    /// Session values are taken from Profile and ProtoBufHttp when the object is built.
    /// </summary>
    public RpcWeaponupgradeBase(int weaponId)
    {
        sendData = new WeaponupgradeSendBase();
		sendData.weaponId = weaponId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.weapon.upgrade";
		postdata = serial<WeaponupgradeSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        // Reply decoding and the server time update come before the base call.
        getInfoData = deserial<WeaponupgradeReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
