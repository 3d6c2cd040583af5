/*
 * Marks one achievement as read after the server replies. The constructor keeps the id so that
 * resultHandler can set isRead on the first Profile entry with that id, which must exist. It then
 * refreshes each open achievement view.
 */
using ProtoBuf;


	public class RpcAchievementread : RpcAchievementreadBase
	{
		private int id;
		public RpcAchievementread(int id):base(id)
		{
			this.id = id;
		}

		public override void resultHandler()
		{
			UserAchievementData data = Profile.Instance.userAchievement.FindAll(item=>item.id == id)[0];
			data.isRead = 1;
			if (MainUI.instance)
			{
				MainUI.instance.refreshAchieve();
			}


			if (CorpsInfoPopup.instance) {
				CorpsInfoPopup.instance.refreshAchieve();
			}
			
			if (AchieveUI.instance)
			{
				AchieveUI.instance.setHasNewHandler(data);
				AchieveUI.instance.showrpc = true;
			}

			if (CorpsInfoPopup.instance) {
				CorpsInfoPopup.instance.refresh ();
			}

			base.resultHandler();
		}
	}
