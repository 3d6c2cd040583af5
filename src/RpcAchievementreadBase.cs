/*
 * Builds the request that marks an achievement read and decodes its reply. The constructor puts
 * the achievement id and client state from Profile and ProtoBufHttp into the payload and
 * serializes it into postdata. HttpRequestSend decodes bytes into getInfoData and applies its
 * serverTime before RpcBase continues.
 */
using ProtoBuf;


	public class RpcAchievementreadBase : RpcBase
	{
		public AchievementreadSendBase sendData;
		public AchievementreadReturnBase getInfoData;

		public RpcAchievementreadBase(int id)
		{
			sendData = new AchievementreadSendBase();
            sendData.id = id;
	        sendData.newHandStep = Profile.newHandStep;
	        sendData.deviceId = Profile.deviceId;
	        sendData.reconnect = Profile.Instance.getReconnet();
	        sendData.version = Profile.version;
	        sendData.opc = Profile.opc;
	        sendData.single = ProtoBufHttp.Instance.single;
            sendData.package = Profile.package;
            sendData.device_id = Profile.device_id;

			method = "req.achievement.read";

			
			postdata = serial<AchievementreadSendBase>(sendData);
		}

		public override void HttpRequestSend()
		{
			getInfoData = deserial<AchievementreadReturnBase>(bytes);
			TimeUtil.SetServiceTime(getInfoData.serverTime);
			base.HttpRequestSend();
		}
	}
