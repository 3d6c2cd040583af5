using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// First-recharge event (activity type 5): the next reward tier's items, the recharge total
/// against the tier's threshold, and a button that claims the tier once reached or opens the
/// recharge screen before.
/// </summary>
public class FirstRechargeUI : BaseFirstRechargeUI, IModal
{
	public static FirstRechargeUI Instance;

	private const int ACTIVITY_TYPE = 5;
	private ActivityCfgData activity;
	private int nextKey;

	protected override void Initialite()
	{
		Instance = this;
		base.Initialite(UIBase.HomeButtonType.SHOW);
		Util.setTextureAlpha(textureBg, "shouchonglibnaotu");
		titleTxt.text = Localization.Get("hotActivityTitle17");
		receiveBN.text = Localization.Get("hotActivityTitle20");
		rechargeBN.text = Localization.Get("hotActivityTitle19");
		refresh();
	}

	public void refresh()
	{
		ActivityDataHandler handler = ActivityDataHandler.Instance;
		activity = handler.getActivityItem(ACTIVITY_TYPE);
		if (string.IsNullOrEmpty(activity.totalAward))
		{
			return;
		}
		desc.text = activity.desc;
		timeLimit.text = TimeUtil.IntToDataTime(activity.startTime).ToString("yyyy-MM-dd") + " - " + TimeUtil.IntToDataTime(activity.endTime).ToString("yyyy-MM-dd");
		nextKey = handler.GetNextRewardID();
		int total = handler.getRechargeInfoItem(ACTIVITY_TYPE).totalNum;
		bool allClaimed = nextKey == 0;
		// With every tier claimed the last one stays on show.
		List<int> keys = handler.getKeyList(activity.totalAward);
		List<string> rewards = handler.getRewardArray(activity.totalAward, allClaimed ? keys[keys.Count - 1] : nextKey);
		UIItemIcon[] icons = { award1, award2, award3 };
		Util.SetAwardIcons(icons, rewards);
		percent.text = allClaimed ? Localization.Get("hotActivityTitle21") : Mathf.Min(total, nextKey) + "/" + nextKey;
		receiveBN.gameObject.SetActive(!allClaimed && total >= nextKey);
		rechargeBN.gameObject.SetActive(!allClaimed && total < nextKey);
	}

	void Update()
	{
		if (activity != null)
		{
			time.text = TimeUtil.FormatTime(Mathf.Max(0, activity.endTime - TimeUtil.GetNowInt()));
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBtn.gameObject)
		{
			UIManager.Close(this);
		}
		else if (go == receiveBN.gameObject)
		{
			// The reply refreshes this screen through Instance.
			new RpcActivitygetmultireward(activity.aId, nextKey, ACTIVITY_TYPE).GetRequest();
		}
		else if (go == rechargeBN.gameObject)
		{
			UIManager.Open<VIPPanel>();
		}
	}

	protected override void Terminate()
	{
		Instance = null;
		base.Terminate();
	}
}
