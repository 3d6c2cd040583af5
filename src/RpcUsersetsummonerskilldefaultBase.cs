/// <summary>
/// Sends req.user.setSummonerSkillDefault with skillId and the shared session fields, and decodes
/// the reply into getInfoData.
/// </summary>
public class RpcUsersetsummonerskilldefaultBase : RpcBase
{
    public UsersetsummonerskilldefaultSendBase sendData;
    public UsersetsummonerskilldefaultReturnBase getInfoData;

    public RpcUsersetsummonerskilldefaultBase(int skillId)
    {
        sendData = new UsersetsummonerskilldefaultSendBase();
		sendData.skillId = skillId;
		sendData.newHandStep = Profile.newHandStep;
		sendData.deviceId = Profile.deviceId;
		sendData.reconnect = Profile.Instance.getReconnet();
		sendData.version = Profile.version;
		sendData.opc = Profile.opc;
		sendData.single = ProtoBufHttp.Instance.single;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = "req.user.setSummonerSkillDefault";
		// postdata comes last so it holds skillId and every session field set above.
		postdata = serial<UsersetsummonerskilldefaultSendBase>(sendData);
    }

    public override void HttpRequestSend()
    {
        // The decoded reply and its server time are in place before base.HttpRequestSend runs.
        getInfoData = deserial<UsersetsummonerskilldefaultReturnBase>(bytes);
        TimeUtil.SetServiceTime(getInfoData.serverTime);
        base.HttpRequestSend();
    }

}
