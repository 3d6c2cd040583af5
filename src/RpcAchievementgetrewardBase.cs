/*
 * Builds the achievement reward request and decodes its reply. The constructor copies client state
 * from Profile and ProtoBufHttp into the send payload, sets the method name and serializes the
 * payload into postdata. HttpRequestSend decodes bytes into getInfoData and applies its serverTime
 * before RpcBase continues.
 */
using ProtoBuf;


	public class RpcAchievementgetrewardBase : RpcBase
	{
		public AchievementgetrewardSendBase sendData;
		public AchievementgetrewardReturnBase getInfoData;

		public RpcAchievementgetrewardBase()
		{
			sendData = new AchievementgetrewardSendBase();
	        sendData.newHandStep = Profile.newHandStep;
	        sendData.deviceId = Profile.deviceId;
	        sendData.reconnect = Profile.Instance.getReconnet();
	        sendData.version = Profile.version;
	        sendData.opc = Profile.opc;
	        sendData.single = ProtoBufHttp.Instance.single;
            sendData.package = Profile.package;
            sendData.device_id = Profile.device_id;

			method = "req.achievement.getReward";

			
			postdata = serial<AchievementgetrewardSendBase>(sendData);
		}

		public override void HttpRequestSend()
		{
			getInfoData = deserial<AchievementgetrewardReturnBase>(bytes);
			TimeUtil.SetServiceTime(getInfoData.serverTime);
			base.HttpRequestSend();
		}
	}
