/*
 * Claims a multi-recharge reward tier. Heroes the player does not own yet open GainHeroUI, and the
 * other items wait until that window quits. If no new hero came, they are shown at once. The
 * handler then appends num to the rewardId list of each matching recharge activity and refreshes
 * the recharge views.
 */
using System.Collections.Generic;
using ProtoBuf;


	public class RpcActivitygetmultireward : RpcActivitygetmultirewardBase
	{
		private int num;
		private int type;
		private int aId;
		private List<ItemData> showawards;
		public RpcActivitygetmultireward(int aId, int num, int type):base(aId, num)
		{
			this.num = num;
			this.type = type;
			this.aId = aId;
		}

		public override void resultHandler()
		{
			bool flag = true;
			showawards = new List<ItemData>();
			List<ItemData> _awards = Data.CreateList<ItemData>(getInfoData.item);
			
			foreach (var vv in _awards)
			{
				// Only heroes missing from the profile get the hero window; owned heroes join the
				// normal award list.
				if (vv.itemType == 2 && Profile.Instance.getHeroDataById(vv.itemId) == null)
				{
					flag = false;
					GainHeroOrSoul(vv);
				}
				else
				{
					showawards.Add(vv);
				}
			}
			if (flag)
			{
				showawardsHandler();
			}

			RechargeActivityData data = null;

			foreach (var vv in Profile.Instance.rechargeActivity)
			{
				// An entry matches by aId or by type, and each match gets num appended; data keeps
				// the last match.
				if (vv.aId == aId || vv.type == type)
				{
					data = vv;
					// rewardId is a comma-separated list: an empty value becomes "3", then "3"
					// becomes "3,5".
					vv.rewardId += vv.rewardId != string.Empty ? "," + num : num + string.Empty;
					
				}
			}
			// With no match, a new entry is added that carries only type and num.
			if (data == null)
			{
				data = new RechargeActivityData();
				data.type = type;
				data.rewardId = num + string.Empty;
				Profile.Instance.rechargeActivity.Add(data);
			}

			if (FirstRechargeUI.Instance != null)
			{
				FirstRechargeUI.Instance.refresh();
			}
			if (HotActivityUI.Instance != null)
			{
				HotActivityUI.Instance.refreshMulti();
			}
			ActivityDataHandler.Instance.SetActivityFlag();
			base.resultHandler();
		}

		private void GainHeroOrSoul(ItemData vv)
		{
			GainHeroUI ui = UIManager.Open<GainHeroUI>();
			ui.refresh(vv, true);
			ui.OnQuit = showawardsHandler;
		}

		private void showawardsHandler()
		{
			if (showawards.Count > 0)
			{
				Award award = new Award(showawards);
				award.getAward(1, Localization.Get("awardtip"));
			}

		}

	}
