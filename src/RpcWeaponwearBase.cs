/// <summary>
/// Sends req.weapon.wear with weaponId and heroId plus the session fields and decodes the reply.
/// </summary>
public class RpcWeaponwearBase : RpcBase
{
    public WeaponwearSendBase sendData;
    public WeaponwearReturnBase getInfoData;

    public RpcWeaponwearBase(int weaponId, int heroId)
    {
        sendData = new WeaponwearSendBase();
		sendData.weaponId = weaponId;
		sendData.heroId = heroId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.weapon.wear";
		// Both ids and the session fields are set before this single serialization.
		postdata = serial<WeaponwearSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        // Server time follows each decoded reply and is set before the base runs.
        getInfoData = deserial<WeaponwearReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
