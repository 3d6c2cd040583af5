using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The hot-activity screen (MainUI's hotActivity button): a tab in the list for each running
/// activity but the recharge ones of their own buttons (types 5 and 9, as SetActivityFlag counts
/// them), and the chosen one's name, time, text and box: styleBox1 previews the awards of the
/// activities with a screen of their own and opens it (defeat demon MagicFindUI, draw card
/// ActivityDrawCardUI, hero reborn HeroRebornPopup); styleBox8 is the hut shop, styleBox10 the
/// ship exchange, styleBox3 the multi recharge tiers, styleBox7 the CD-key exchange (exchangeBN
/// sends the code typed in InputItem). Choosing a tab marks the activity seen, the key
/// SetActivityFlag reads for the red dot.
/// </summary>
public class HotActivityUI : BaseHotActivityUI, IModal
{
	public static HotActivityUI Instance;

	/// <summary>The kinds this screen lays out that have no data class naming their type.</summary>
	public const int TYPE_MULTI_RECHARGE = 6;
	public const int TYPE_REBORN = 7;
	public const int TYPE_CDKEY = 8;
	/// <summary>Diamonds for one hut prop, as the other activities' props cost (DefeatDemonActivityDataBase.PROP_PRICE).</summary>
	public const int HUT_PROP_PRICE = 50;

	private ActivityCfgData current;
	private Dictionary<GameObject, ActivityCfgData> tabs = new Dictionary<GameObject, ActivityCfgData>();
	private HutActivityData hut;
	private int hutRank;
	private ShipActivityData ship;
	private List<GameObject> shipBoxes = new List<GameObject>();
	private int multiKey;

	protected override void Initialite()
	{
		Instance = this;
		base.Initialite(UIBase.HomeButtonType.SHOW);
		titleTxt.text = Localization.Get("mainHotActivity");
		beginGame.text = Localization.Get("hotActivityBegin");
		goodsBuyBn.text = Localization.Get("hotActivityBuy1");
		goodsBuyBn2.text = Localization.Get("hotActivityBuy10");
		diamond.text = HUT_PROP_PRICE.ToString();
		for (int k = 1; k <= 8; k++)
		{
			GameObject box = ObjectUtil.Find<Transform>("content/styleBox10/scrollPanel/awardBox" + k, transform).gameObject;
			UIEventListener.Get(box).onClick = shipClickHandler;
			shipBoxes.Add(box);
		}
		int now = TimeUtil.GetNowInt();
		List<ActivityCfgData> running = Profile.Instance.userActivity.FindAll(a => a.startTime <= now && a.endTime > now && a.type != 5 && a.type != 9);
		foreach (ActivityCfgData a in running)
		{
			GameObject cell = NGUITools.AddChild(grid.gameObject, Assets.Load("UI/UIPrefabs/Cell/HotActivityUI_List_Cell") as GameObject);
			cell.name = "activity" + a.aId;
			ObjectUtil.Find<UILabel>("nameTxt", cell.transform).text = a.name;
			UIEventListener.Get(cell).onClick = tabClickHandler;
			tabs[cell] = a;
		}
		grid.repositionNow = true;
		if (running.Count > 0)
		{
			show(running[0]);
		}
	}

	private void tabClickHandler(GameObject go)
	{
		show(tabs[go]);
	}

	private void show(ActivityCfgData a)
	{
		current = a;
		PlayerPrefs.SetInt("hotactivity_" + Profile.Instance.user.id + "_" + a.aId, 1);
		ActivityDataHandler.Instance.SetActivityFlag();
		foreach (KeyValuePair<GameObject, ActivityCfgData> tab in tabs)
		{
			ObjectUtil.Find<UISprite>("hasNew", tab.Key.transform).gameObject.SetActive(PlayerPrefs.GetInt("hotactivity_" + Profile.Instance.user.id + "_" + tab.Value.aId, 0) != 1);
		}
		activityName.text = a.name;
		activityTime.text = TimeUtil.IntToDataTime(a.startTime).ToString("yyyy-MM-dd") + " - " + TimeUtil.IntToDataTime(a.endTime).ToString("yyyy-MM-dd");
		activityDesc.text = a.desc;
		int box = a.type == HutActivityDataBase.ACTIVITY_TYPE ? 8 : a.type == ShipActivityDataBase.ACTIVITY_TYPE ? 10 : a.type == TYPE_MULTI_RECHARGE ? 3 : a.type == TYPE_CDKEY ? 7 : 1;
		for (int i = 1; i <= 12; i++)
		{
			Transform t = ObjectUtil.Find<Transform>("styleBox" + i, content);
			if (t != null)
			{
				t.gameObject.SetActive(i == box);
			}
		}
		if (box == 1)
		{
			Util.SetAwardIcons(new UIItemIcon[] { award1, award2, award3, award4, award5 }, new List<string>(a.viewAward.Split(',')));
		}
		else if (box == 8)
		{
			Util.SetAwardIcons(new UIItemIcon[] { award17, award27, award37, award41, award51 }, new List<string>(a.viewAward.Split(',')));
			StartCoroutine(loadHut(a));
		}
		else if (box == 10)
		{
			StartCoroutine(loadShip(a));
		}
		else if (box == 3)
		{
			StartCoroutine(loadMulti());
		}
	}

	private IEnumerator loadHut(ActivityCfgData a)
	{
		RpcActivitygethutinfo rpc = new RpcActivitygethutinfo(a.aId);
		yield return StartCoroutine(rpc.execute());
		if (RpcBase.success)
		{
			hut = Data.CreateObject<HutActivityData>(rpc.getInfoData.hutActivity);
			HutActivityRankDataBase mine = rpc.getInfoData.hutActivityRank.Find(r => r.userId == Profile.Instance.user.id);
			hutRank = mine == null ? 0 : mine.rank;
			refreshHut();
		}
	}

	private void refreshHut()
	{
		title7.text = string.Format(Localization.Get("hotActivityHutProp"), hut.propNum, hutRank);
		string[] prop = current.propDrop.Split('_');
		itemIcon1.SetIcon(ItemData.CreateFrom(int.Parse(prop[0]), int.Parse(prop[1]), hut.propNum));
	}

	/// <summary>Type 1 buys one prop, type 2 ten; the reply holds no more than its header.</summary>
	private IEnumerator buyHut(int type)
	{
		int num = type == 1 ? 1 : 10;
		if (hut == null || !Profile.Instance.CheckPrice(Global.USER_DIAMOND, 0, HUT_PROP_PRICE * num))
		{
			yield break;
		}
		yield return StartCoroutine(new RpcActivitybuyhutprop(type).execute());
		if (RpcBase.success)
		{
			hut.propNum += num;
			Profile.Instance.user.AddCash(-HUT_PROP_PRICE * num);
			refreshHut();
		}
	}

	private IEnumerator loadShip(ActivityCfgData a)
	{
		RpcActivitygetshipinfo rpc = new RpcActivitygetshipinfo(a.aId);
		yield return StartCoroutine(rpc.execute());
		if (RpcBase.success)
		{
			ship = Data.CreateObject<ShipActivityData>(rpc.getInfoData.shipActivity);
			refreshShip();
		}
	}

	/// <summary>
	/// Box k offers the k-th totalAward entry "itemType_itemId_itemNum|cost" for cost of the first
	/// prop; boxes past the entries hide.
	/// </summary>
	private void refreshShip()
	{
		activityDesc2.text = current.desc;
		activityTime2.text = activityTime.text;
		starTotal.text = string.Format(Localization.Get("hotActivityShipProp"), ship.propNum1, ship.propNum2);
		string[] entries = current.totalAward.Split(',');
		UIItemIcon[] icons = { award18, award19, award110, award111, award112, award113, award114, award115 };
		UILabel[] costs = { starNum, starNum1, starNum2, starNum3, starNum4, starNum5, starNum6, starNum7 };
		for (int k = 0; k < shipBoxes.Count; k++)
		{
			shipBoxes[k].SetActive(k < entries.Length);
			if (k < entries.Length)
			{
				Util.SetAwardIcons(new UIItemIcon[] { icons[k] }, new List<string> { entries[k].Split('|')[0] });
				costs[k].text = entries[k].Split('|')[1];
			}
		}
	}

	private void shipClickHandler(GameObject go)
	{
		string entry = current.totalAward.Split(',')[shipBoxes.IndexOf(go)];
		int cost = int.Parse(entry.Split('|')[1]);
		if (ship == null || ship.propNum1 < cost)
		{
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("hotActivityShipLack"));
			return;
		}
		StartCoroutine(exchangeShip(entry, cost));
	}

	private IEnumerator exchangeShip(string entry, int cost)
	{
		yield return StartCoroutine(new RpcActivityshipexchange(current.aId, entry).execute());
		if (RpcBase.success)
		{
			ship.propNum1 -= cost;
			string[] parts = entry.Split('|')[0].Split('_');
			new Award(ItemData.CreateFrom(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]))).getAward(1, Localization.Get("awardtip"));
			refreshShip();
		}
	}

	private IEnumerator loadMulti()
	{
		yield return StartCoroutine(new RpcActivitygetmultiinfo().execute());
		refreshMulti();
	}

	/// <summary>
	/// The tiers of totalAward ("itemType_itemId_itemNum|recharge" entries grouped by recharge),
	/// up to five boxes of up to three awards; the button claims the first tier reached and not
	/// claimed, or opens the recharge screen while the next one is not reached.
	/// </summary>
	public void refreshMulti()
	{
		if (current == null || current.type != TYPE_MULTI_RECHARGE)
		{
			return;
		}
		ActivityDataHandler handler = ActivityDataHandler.Instance;
		List<int> keys = handler.getKeyList(current.totalAward);
		RechargeActivityData info = handler.getRechargeInfoItem(TYPE_MULTI_RECHARGE);
		List<string> claimed = new List<string>(info.rewardId.Split(','));
		UIItemIcon[][] icons = {
			new UIItemIcon[] { award12, award22, award32 }, new UIItemIcon[] { award13, award23, award33 },
			new UIItemIcon[] { award14, award24, award34 }, new UIItemIcon[] { award15, award25, award35 },
			new UIItemIcon[] { award16, award26, award36 } };
		multiKey = 0;
		for (int k = 0; k < icons.Length; k++)
		{
			Util.SetAwardIcons(icons[k], k < keys.Count ? handler.getRewardArray(current.totalAward, keys[k]) : new List<string>());
			if (k < keys.Count && multiKey == 0 && !claimed.Contains(keys[k].ToString()))
			{
				multiKey = keys[k];
			}
		}
		activityDesc1.text = current.desc;
		activityTime1.text = activityTime.text;
		Util.SetSliderBar(progress, (float)info.totalNum / keys[keys.Count - 1]);
		title6.text = multiKey == 0 ? Localization.Get("hotActivityTitle21") : Mathf.Min(info.totalNum, multiKey) + "/" + multiKey;
		rechargeBN1.gameObject.SetActive(multiKey != 0);
		rechargeBN1.text = Localization.Get(info.totalNum >= multiKey ? "hotActivityTitle20" : "hotActivityTitle19");
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBtn.gameObject)
		{
			UIManager.Close(this);
		}
		else if (go == beginGame.gameObject)
		{
			if (current.type == DefeatDemonActivityDataBase.ACTIVITY_TYPE)
			{
				UIManager.Open<MagicFindUI>();
			}
			else if (current.type == DrawActivityDataBase.ACTIVITY_TYPE)
			{
				UIManager.Open<ActivityDrawCardUI>();
			}
			else if (current.type == TYPE_REBORN)
			{
				UIManager.Open<HeroRebornPopup>();
			}
		}
		else if (go == goodsBuyBn.gameObject)
		{
			StartCoroutine(buyHut(1));
		}
		else if (go == goodsBuyBn2.gameObject)
		{
			StartCoroutine(buyHut(2));
		}
		else if (go == rechargeBN1.gameObject)
		{
			if (ActivityDataHandler.Instance.getRechargeInfoItem(TYPE_MULTI_RECHARGE).totalNum >= multiKey)
			{
				// The reply refreshes this screen through Instance.
				new RpcActivitygetmultireward(current.aId, multiKey, TYPE_MULTI_RECHARGE).GetRequest();
			}
			else
			{
				UIManager.Open<VIPPanel>();
			}
		}
		else if (go == exchangeBN.gameObject)
		{
			new RpcCdkeyexchangecdkey(inputTxt.text).GetRequest();
		}
	}

	protected override void Terminate()
	{
		Instance = null;
		base.Terminate();
	}
}
