using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Arena main panel: the player's rank and power, the three opponents (ArenaRender cells), the
/// challenges left, the cooldown block and the record, shop, defence, rule and refresh buttons.
/// </summary>
public class ArenaPanel : BaseArenaPanel, IPushPanel
{
	public static ArenaPanel instance;

	/// <summary>
	/// True while the cooldown after a challenge runs; resetBN then clears it for cash.
	/// </summary>
	public bool isCdTime;

	public ArenaPanel()
	{
	}

	protected override void Initialite()
	{
		instance = this;
		base.Initialite();
		// The opponent cells are collected and given their render now, before the first data.
		enemyGroup.CellRenderName = "ArenaRender";
		enemyGroup.hideNullItem = true;
		enemyGroup.GetChildrenFromTransfrom();
		recortBN.text = Localization.Get("arenarecortbn");
		refreshBN.text = Localization.Get("arenarefreshbn");
		awardBN.text = Localization.Get("arenaawardbn");
		heroBN.text = Localization.Get("arenaherobn");
		ruleBN.text = Localization.Get("arenarulebn");
		rankTxt1.text = string.Format(Localization.Get("arenaitemt1"), string.Empty);
		powerTxt1.text = string.Format(Localization.Get("arenaitemt2"), string.Empty);
		StartCoroutine(Begin());
	}

	/// <summary>
	/// Fetches the arena when the last reply is older than its 60 seconds, then redraws.
	/// </summary>
	public IEnumerator Begin()
	{
		if (Profile.Instance.colosseumList == null || Profile.Instance.userColosseum.colosseumRpcTime <= TimeUtil.GetNowInt())
		{
			yield return StartCoroutine(new RpcColosseumgetinfo().execute());
		}
		else
		{
			// A frame first: the panel, still opening, would push (hide) a popup opened now.
			yield return null;
		}
		refresh(true);
	}

	public void refresh(bool showHistory)
	{
		UserColosseumData info = Profile.Instance.userColosseum;
		info.refreshCDTimes();
		rankTxt.text = info.rank.ToString();
		powerTxt.text = Profile.Instance.GetBattleNumByType(UserFormationDataBase.TYPE_COLOSSEUM_DEFEND).ToString();
		leftTxt.text = string.Format(Localization.Get("arenalefttimes"), Mathf.Max(0, UserColosseumData.ARENA_NUM - info.challengeTimes), UserColosseumData.ARENA_NUM);
		if (Profile.Instance.colosseumList != null)
		{
			List<ColosseumListData> enemies = new List<ColosseumListData>(Profile.Instance.colosseumList);
			enemies.Sort((a, b) => a.rank.CompareTo(b.rank));
			enemyGroup.setData((ICollection)enemies);
		}
		refreshTime();
		refreshflagt();
		// A better best rank leaves a reward behind; it is shown once.
		if (showHistory && info.highestReward != null && info.highestReward.Count > 0)
		{
			UIManager.Open<ArenaHistoryPopup>();
		}
	}

	/// <summary>
	/// Shows the new-record mark while the server flags an unseen arena record.
	/// </summary>
	public void refreshflagt()
	{
		recordFlag.gameObject.SetActive(Profile.Instance.userExtend.getRemindFlag(UserExtendData.REMIND_arena) == 1);
	}

	private bool noTimesLeft
	{
		get { return Profile.Instance.userColosseum.challengeTimes >= UserColosseumData.ARENA_NUM; }
	}

	private int cdLeft
	{
		get { return Profile.Instance.userColosseum.challengeLastTime + UserColosseumDataBase.CD_TIME - TimeUtil.GetNowInt(); }
	}

	private void refreshTime()
	{
		isCdTime = Profile.Instance.userColosseum.challengeLastTime > 0 && cdLeft > 0;
		cdSpt.gameObject.SetActive(isCdTime || noTimesLeft);
		if (isCdTime)
		{
			timeTxt.text = TimeUtil.FormatTime(cdLeft);
			numTxt.text = UserColosseumData.ARENA_CDCOST.ToString();
			resetBN.text = Localization.Get("arenaclearcdbn");
		}
		else
		{
			timeTxt.text = string.Empty;
			numTxt.text = UserColosseumData.ARENA_RESETCOST.ToString();
			resetBN.text = Localization.Get("arenaresetbn");
		}
	}

	void Update()
	{
		// The countdown is redrawn each frame only while it runs; its end shows the block's other
		// state.
		if (isCdTime)
		{
			refreshTime();
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == btnReturn.gameObject)
		{
			UIManager.Close(this);
		}
		else if (go == recortBN.gameObject)
		{
			ArenaRecortPopup.recortMode = 0;
			UIManager.Open<ArenaRecortPopup>();
			if (Profile.Instance.userExtend.getRemindFlag(UserExtendData.REMIND_arena) == 1)
			{
				Profile.Instance.userExtend.setRemindFlag(UserExtendData.REMIND_arena, 0);
				new RpcUserclearfunremind(UserExtendData.REMIND_arena).GetRequest();
				refreshflagt();
			}
		}
		else if (go == refreshBN.gameObject)
		{
			// Forces a new opponent list from the server.
			Profile.Instance.userColosseum.colosseumRpcTime = 0;
			StartCoroutine(Begin());
		}
		else if (go == awardBN.gameObject)
		{
			UIManager.Open<ShopUI>().setShopType(4);
		}
		else if (go == heroBN.gameObject)
		{
			UIManager.Open<HeroChooseUI>().SetPopUI(UserFormationDataBase.TYPE_COLOSSEUM_DEFEND);
		}
		else if (go == ruleBN.gameObject)
		{
			UIManager.Open<RulePopup>().setText(Localization.Get("funcruletitle"), Localization.Get("arenarule"));
		}
		else if (go == resetBN.gameObject)
		{
			int cost = isCdTime ? UserColosseumData.ARENA_CDCOST : UserColosseumData.ARENA_RESETCOST;
			if (Profile.Instance.CheckPrice(101, 0, cost))
			{
				UIManager.Open<PopUpUI>().SetPopUI(2, string.Format(Localization.Get(isCdTime ? "arenaclearcdask" : "arenaresetask"), cost), null, null, resetHandler);
			}
		}
	}

	private void resetHandler(GameObject go, bool confirm)
	{
		if (!confirm)
		{
			return;
		}
		if (isCdTime)
		{
			new RpcColosseumclearcd().GetRequest();
		}
		else if (noTimesLeft)
		{
			new RpcColosseumpaytimes().GetRequest();
		}
	}

	protected override void Terminate()
	{
		instance = null;
		base.Terminate();
	}
}
