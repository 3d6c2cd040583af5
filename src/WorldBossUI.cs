/*
 * Initialite sets the labels, makes each rank tab click rebuild the rank list, and sends the info
 * request. refresh draws only what worldBossData, challengeMyTop and the two top lists hold when
 * it runs, so they must be filled first. The begin button opens the hero picker while attempts
 * remain, otherwise offers to buy one; a confirmed picker runs startFight, which sends the begin
 * request and then starts the battle at the boss's health.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// World boss: the boss model and its health bar, the single-fight and total damage rankings, the
/// player's own rank, damage and reward, the time left and the attempts (bought with cash when
/// used up).
/// </summary>
public class WorldBossUI : BaseWorldBossUI, IModal
{
	/// <summary>
	/// The attempt price is this times payTimes + 1: after two purchases the next one costs 20 × 3
	/// = 60.
	/// </summary>
	private const int BUY_PRICE_STEP = 20;

	public static WorldBossUI instance;

	public WorldBossData worldBossData;
	public List<WorldBossChallengeData> challengeOnceTop = new List<WorldBossChallengeData>();
	public List<WorldBossChallengeData> challengeTotalTop = new List<WorldBossChallengeData>();
	public WorldBossChallengeData challengeMyTop;

	/// <summary>Price of the attempt being bought, fixed when the player is asked; each purchase
	/// raises the next one by a step.</summary>
	public int payDiamond;

	protected override void Initialite()
	{
		instance = this;
		base.Initialite(UIBase.HomeButtonType.SHOW);
		title1.text = Localization.Get("worldBossTitle1");
		title2.text = Localization.Get("worldBossTitle2");
		title3.text = Localization.Get("worldBossTitle3");
		title4.text = Localization.Get("worldBossTitle4");
		title5.text = Localization.Get("worldBossTitle5");
		btnOnceHurt.SetText(Localization.Get("worldBossTab1"));
		btnTotalHurt.SetText(Localization.Get("worldBossTab2"));
		beginGame.text = Localization.Get("worldBossBegin");
		topBtns.GetChildrenFromTransfrom();
		// refreshRank reads selectIndex itself, so a tab click needs nothing more.
		topBtns.onContentClick = (g, item) => refreshRank();
		Request();
	}

	public void Request()
	{
		new RpcWorldbossgetinfo().GetRequest();
	}

	public void refresh()
	{
		if (worldBossData != null)
		{
			HeroInfoData boss;
			if (StaticData.Instance.heroDictionary.TryGetValue(worldBossData.bossId, out boss))
			{
				heroActor.data = boss.res;
			}
			// Health comes as strings; initHp is held at 1 or more so the division is never by
			// zero. With hp "2500" of "10000" the bar is 0.25 and the label 25%.
			float hp = parseHp(worldBossData.hp), initHp = Mathf.Max(1f, parseHp(worldBossData.initHp));
			progress.value = hp / initHp;
			// Rounding up keeps any health left visible: 1 of 10000 shows 1%.
			percent.text = Mathf.CeilToInt(hp * 100f / initHp) + "%";
		}
		if (challengeMyTop != null)
		{
			remainTimes.text = string.Format(Localization.Get("worldBossTimes"), challengeMyTop.fightTimes);
			// A rank of 0 or below means unranked and shows the nulltxt text.
			rank.text = challengeMyTop.rank > 0 ? challengeMyTop.rank.ToString() : Localization.Get("nulltxt");
			nameTxt.text = Profile.Instance.user.name;
			score.text = challengeMyTop.harm.ToString();
			WorldBossAwardInfoData award = awardFor(challengeMyTop.rank);
			myAward.gameObject.SetActive(award != null);
			myAwardNum.text = award == null ? string.Empty : "x" + award.debrisNum;
			if (award != null)
			{
				myAward.SetIcon(debrisItem(award));
			}
		}
		refreshAwardTiers();
		refreshRank();
	}

	/// <summary>
	/// Null or unparsable text reads as 0 health.
	/// </summary>
	private static float parseHp(string hp)
	{
		float v;
		return float.TryParse(hp, out v) ? v : 0f;
	}

	private void refreshRank()
	{
		rankList.setData(topBtns.selectIndex == 1 ? challengeTotalTop : challengeOnceTop, true);
	}

	/// <summary>
	/// Returns the first tier whose inclusive leftLimit to rightLimit range holds the rank, e.g.
	/// rank 7 in 4 to 10; unranked or no table gives null.
	/// </summary>
	private WorldBossAwardInfoData awardFor(int rankNum)
	{
		if (rankNum <= 0 || StaticData.Instance.worldBossAwardInfo == null)
		{
			return null;
		}
		foreach (WorldBossAwardInfoData award in StaticData.Instance.worldBossAwardInfo.Values)
		{
			if (award.leftLimit <= rankNum && rankNum <= award.rightLimit)
			{
				return award;
			}
		}
		return null;
	}

	/// <summary>
	/// Boss soul pieces when the boss is in heroDictionary, else the tier's gold.
	/// </summary>
	private ItemData debrisItem(WorldBossAwardInfoData award)
	{
		HeroInfoData boss;
		if (worldBossData != null && StaticData.Instance.heroDictionary.TryGetValue(worldBossData.bossId, out boss))
		{
			return ItemData.CreateFrom((int)ItemType.PIECE, boss.soul, award.debrisNum);
		}
		return ItemData.CreateFrom((int)ItemType.RESOURCE_GOLD, 0, award.gold);
	}

	/// <summary>
	/// The four award boxes show the rewards of the first four rank tiers.
	/// </summary>
	private void refreshAwardTiers()
	{
		UIItemIcon[] icons = { icon1, icon2, icon3, icon4 };
		List<WorldBossAwardInfoData> tiers = new List<WorldBossAwardInfoData>();
		if (StaticData.Instance.worldBossAwardInfo != null)
		{
			tiers.AddRange(StaticData.Instance.worldBossAwardInfo.Values);
			// Sorted by leftLimit so the boxes run from the best ranks down; boxes past the tiers
			// get null.
			tiers.Sort((a, b) => a.leftLimit.CompareTo(b.leftLimit));
		}
		for (int i = 0; i < icons.Length; i++)
		{
			icons[i].SetIcon(i < tiers.Count ? debrisItem(tiers[i]) : null);
		}
	}

	void Update()
	{
		// Runs every frame; the clamp stops the countdown at zero once the end time passes.
		int left = Mathf.Max(0, Profile.Instance.worldBossEndTime - TimeUtil.GetNowInt());
		remainTime.text = TimeUtil.FormatTime(left);
	}

	protected override void OnContentUpdate(UILoopDraggablePanel panel, GameObject go, object data)
	{
		WorldBossChallengeData item = data as WorldBossChallengeData;
		if (item == null)
		{
			return;
		}
		Transform t = go.transform;
		// The single-fight tab shows each entry's maxRank and maxHarm, the total tab its rank and
		// harm.
		bool once = topBtns.selectIndex != 1;
		ObjectUtil.Find<UILabel>("rankTxt", t).text = (once ? item.maxRank : item.rank).ToString();
		ObjectUtil.Find<UILabel>("nameTxt", t).text = item.userInfo == null ? string.Empty : item.userInfo.name;
		ObjectUtil.Find<UILabel>("harmTxt", t).text = (once ? item.maxHarm : item.harm).ToString();
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBN.gameObject)
		{
			UIManager.Close(this);
		}
		else if (go == ruleBN.gameObject)
		{
			UIManager.Open<RulePopup>().setText(Localization.Get("funcruletitle"), Localization.Get("worldBossRule"));
		}
		else if (go == beginGame.gameObject && challengeMyTop != null && worldBossData != null)
		{
			if (challengeMyTop.fightTimes > 0)
			{
				// The model is hidden under the hero picker; HeroChooseUI shows it again on close.
				heroActor.gameObject.SetActive(false);
				UIManager.Open<HeroChooseUI>().SetPopUI(UserFormationDataBase.TYPE_WORLDBOSS, fightHandler);
			}
			else if (Profile.Instance.CheckPrice(101, 0, payDiamond = BUY_PRICE_STEP * (challengeMyTop.payTimes + 1)))
			{
				// payDiamond was set in the check above, so the dialog quotes the price just
				// checked; the buy request goes out only on OK.
				UIManager.Open<PopUpUI>().SetPopUI(2, string.Format(Localization.Get("worldBossTips2"), payDiamond), null, null, (g, ok) =>
				{
					if (ok) new RpcWorldbossbuytimes().GetRequest();
				});
			}
		}
	}

	private void fightHandler(GameObject go, List<UserHeroData> herolist, bool confirm)
	{
		if (confirm)
		{
			// Started on MainGame, so the coroutine is not tied to this UI's object.
			MainGame.instance.StartCoroutine(startFight());
		}
	}

	private IEnumerator startFight()
	{
		ChallengeInfoData challenge;
		if (!StaticData.Instance.challengeInfoDictionary.TryGetValue(worldBossData.challengeId, out challenge))
		{
			// An unknown challengeId stops here, before any request is sent or attempt counted.
			yield break;
		}
		// Health is read before the begin request, so the battle starts from the value held then.
		float hp = parseHp(worldBossData.hp);
		yield return MainGame.instance.StartCoroutine(new RpcWorldbosschallengebegin().execute());
		if (challengeMyTop != null)
		{
			// Decremented locally; the label shows it on the next refresh.
			challengeMyTop.fightTimes--;
		}
		MainGame.instance.StartCoroutine(BattleMain.Begin(UserFormationDataBase.TYPE_WORLDBOSS, challenge, hp));
	}

	protected override void Terminate()
	{
		instance = null;
		base.Terminate();
	}
}
