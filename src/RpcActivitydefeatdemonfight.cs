/*
 * Applies the result of a defeat-demon draw, where type 1 is a single draw and any other value is
 * a ten-draw. resultHandler grants the drawn items and the total-reward items, merges the drawn
 * items by id for the reward popup, and puts a colored summary line first in activityNotes. It
 * also charges the draw in props or cash.
 */
using System.Collections.Generic;
using ProtoBuf;


	public class RpcActivitydefeatdemonfight : RpcActivitydefeatdemonfightBase
	{
		private int type;
		public List<ItemData> _awards2;
		public List<ItemData> items;

		public RpcActivitydefeatdemonfight(int aId, int type):base(aId, type)
		{
			this.type = type;
		}

		public override void resultHandler()
		{
			// A missing or empty item list ends handling here, with no popup, no cost update and
			// no base handler.
			if (getInfoData.item == null || getInfoData.item.Count == 0)
			{
				return;
			}

			List<ItemData> _awards = Data.CreateList<ItemData>(getInfoData.item);
			Award award = new Award(_awards);
			award.getAward(0, Localization.Get("fininshtip2"));

			_awards2 = Data.CreateList<ItemData>(getInfoData.totalItem);
			Award award2 = new Award(_awards2);
			award2.getAward(0, Localization.Get("fininshtip2"));

			items = new List<ItemData>();
			// Merging reuses the first ItemData for each id, adds into num and copies the sum back
			// to itemNum; e.g. A x2, A x3 and B x1 become A x5 and B x1.
			Dictionary<int, ItemData> itemTemp = new Dictionary<int, ItemData>();
			foreach (var it in _awards)
			{
				it.num = it.itemNum;
				if (itemTemp.ContainsKey(it.itemId))
				{
					itemTemp[it.itemId].num += it.itemNum;
				}
				else 
				{ 
					itemTemp.Add(it.itemId, it);
				}
			}
			foreach (var it in itemTemp)
			{
				it.Value.itemNum = it.Value.num;
				items.Add(it.Value);
			}
			UIManager.Open<PopActivityAwardUI>().SetPopUI(string.Empty, items, _awards2);

			string str = Localization.Get("magicTitle10");
			int index = 0;
			foreach (ItemData it in items)
			{
				index++;
				string name = it.GetName();
				int number = it.GetNumber();
				int quality = it.GetQuality();
				// Quality indexes COLORS_STR starting from 1, so quality must be at least 1.
				str += "[" + Global.COLORS_STR[quality - 1] + "]" + name + "[-]x" + number + (items.Count - 1 == index ? " " : " ");
			}
			if (_awards2.Count > 0)
			{
				ItemData item2 = _awards2[0];
				str += "\n" + Localization.Get("magicTitle11") + "[" + Global.COLORS_STR[item2.GetQuality() - 1] + "]" + item2.GetName() + "[-]x1";
			}
			Profile.Instance.magicFindData.totalNum += type == 1 ? 1 : 10;
			// Props pay for the draw when at least 10 remain; with none left, a single draw costs
			// 50 cash and a ten-draw 500.
			if (Profile.Instance.magicFindData.propNum >= 10)
			{
				Profile.Instance.magicFindData.propNum -= type == 1 ? 1 : 10;
			}
			else if (Profile.Instance.magicFindData.propNum <= 0) {
				Profile.Instance.user.AddCash(type == 1 ? -50 : -500);
			}
			else
			{
				if (type == 1)
				{
					Profile.Instance.magicFindData.propNum--;
				}
				else {
					// A ten-draw with 1 to 9 props uses them all and pays 50 cash for each missing
					// one; e.g. 3 props left means 350 cash.
					Profile.Instance.user.AddCash(-(10 - Profile.Instance.magicFindData.propNum) * 50);
					Profile.Instance.magicFindData.propNum -= Profile.Instance.magicFindData.propNum;
				}
			}
			
			Profile.Instance.activityNotes.Insert(0, str);
			if (MagicFindUI.instance)
			{
				MagicFindUI.instance.refresh();
			}
			base.resultHandler();
		}
	}
