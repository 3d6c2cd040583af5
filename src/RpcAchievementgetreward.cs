using System.Collections.Generic;
using ProtoBuf;


	public class RpcAchievementgetreward : RpcAchievementgetrewardBase
	{
		public RpcAchievementgetreward()
		{
		
		}

		/// <summary>
		/// The chest is granted only when a reply was decoded, and the base handler always runs
		/// last.
		/// </summary>
		public override void resultHandler()
		{

			if (getInfoData != null)
			{
				// The reward list is read from the UI's current rewardID, so the chest is granted
				// only while the screen is open.
				if (AchieveUI.instance)
				{
					List<ItemData> _awards = StaticData.Instance.getChestListAwards(AchieveUI.instance.rewardID);


					Award award = new Award(_awards);
					award.getAward(1, Localization.Get("fininshtip2"));
				}
				// The local counter is bumped so the screens refreshed next match the server.
				Profile.Instance.userExtend.achievementReward++;
				if (AchieveUI.instance)
				{
					AchieveUI.instance.setAward();
				}
				
				if (MainUI.instance)
				{
					MainUI.instance.refreshAchieve();
				}


				if (CorpsInfoPopup.instance) {
					CorpsInfoPopup.instance.refresh ();
				}
			}
				

			base.resultHandler();
		}
	}
