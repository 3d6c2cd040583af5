/*
 * Fills the cave list once the RpcCaveinfo request finishes, then turns a click on a cave into a
 * fight. The click handler picks a stage from the chapter's challenges and stores it in fightInfo.
 * It then opens HeroChooseUI, whose callback fightHandler reads fightInfo back, so the pick must
 * stay set until the hero choice returns. startFight runs the cave-fight request with the UI
 * locked and opens the battle only on a zero ret.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The caves (chapters 201 and 202): each cell shows a cave, its opening days and runs today; a
/// click on an open cave picks its hardest stage the player's level allows and starts the fight
/// after the hero choice.
/// </summary>
public class CaveUI : BaseCaveUI, IPushPanel
{
	private ChallengeInfoData fightInfo;

	protected override void Initialite()
	{
		base.Initialite(HomeButtonType.NONE, null);
		bg.width = UIManager.mainwidth;
		bg.height = UIManager.mainheight;
		ruleBN.text = Localization.Get("caverulebn");
		tollgateList.onContentClick += OnContentClick;
		StartCoroutine(Begin());
	}

	private IEnumerator Begin()
	{
		// The list is filled only after the request completes, so the cells read the userCaveList
		// it refreshed.
		yield return StartCoroutine(new RpcCaveinfo().execute());
		tollgateList.setData(Profile.Instance.userCaveList, true);
	}

	protected override void OnContentUpdate(UILoopDraggablePanel panel, GameObject go, object data)
	{
		UserCaveData cave = data as UserCaveData;
		if (cave == null)
		{
			return;
		}
		Transform t = go.transform;
		ChallengeChapterInfoData chapter;
		// A missing chapter leaves chapter null and the name blank rather than throwing.
		StaticData.Instance.challengeChapterDictionary.TryGetValue(cave.type, out chapter);
		ObjectUtil.Find<UILabel>("nameTxt", t).text = chapter == null ? string.Empty : chapter.name;
		ObjectUtil.Find<UILabel>("timeTxt", t).text = cave.openWeeks;
		ObjectUtil.Find<UILabel>("countTxt", t).text = string.Format(Localization.Get("cavecount"), cave.count);
		ObjectUtil.Find<UISprite>("lockSpt", t).gameObject.SetActive(cave.IsClose);
	}

	protected override void OnContentClick(UILoopDraggablePanel panel, GameObject go, GameObject target)
	{
		UserCaveData cave = tollgateList.getData(go) as UserCaveData;
		if (cave == null)
		{
			return;
		}
		if (cave.IsClose)
		{
			UIManager.Open<PopTipUI>().SetPopUI(cave.openWeeks);
			return;
		}
		ChallengeChapterInfoData chapter;
		if (!StaticData.Instance.challengeChapterDictionary.TryGetValue(cave.type, out chapter))
		{
			return;
		}
		// Cleared so a pick from an earlier click can't leak into this one.
		fightInfo = null;
		foreach (ChallengeInfoData info in chapter.getChallengeInfos())
		{
			// Keeps the stage with the highest levelLimit not above the player's level; with
			// limits 10, 20 and 30 at level 25, it picks 20. Because of >=, a later stage with an
			// equal limit replaces an earlier one.
			if (info.levelLimit <= Profile.Instance.user.level && (fightInfo == null || info.levelLimit >= fightInfo.levelLimit))
			{
				fightInfo = info;
			}
		}
		if (fightInfo == null)
		{
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("cavelevellimit"));
		}
		else if (Profile.Instance.user.GetCurEnergy() < fightInfo.cost)
		{
			DelayPlaySound.playSoundNow(18);
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("trainingDifficultyTip3"));
		}
		else
		{
			// fightHandler receives the choice and uses fightInfo, not an argument, to know the
			// stage.
			UIManager.Open<HeroChooseUI>().SetPopUI(UserFormationDataBase.TYPE_CAVE, fightHandler, fightInfo);
		}
	}

	private void fightHandler(GameObject go, List<UserHeroData> herolist, bool confirm)
	{
		if (confirm && fightInfo != null)
		{
			// The fight outlives this screen, so it runs on MainGame.
			MainGame.instance.StartCoroutine(startFight(fightInfo));
		}
	}

	private static IEnumerator startFight(ChallengeInfoData info)
	{
		// The lock spans only the request; unlocking before the ret check keeps a failed reply
		// from leaving the UI locked.
		UIManager.Lock();
		RpcCavefight rpc = new RpcCavefight(info);
		yield return MainGame.instance.StartCoroutine(rpc.execute());
		UIManager.Unlock();
		if (rpc.getInfoData != null && rpc.getInfoData.ret == 0)
		{
			MainGame.instance.StartCoroutine(BattleMain.Begin(UserFormationDataBase.TYPE_CAVE, info, 0f));
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == btnReturn.gameObject)
		{
			UIManager.Close(this);
		}
		else if (go == ruleBN.gameObject)
		{
			UIManager.Open<RulePopup>().setText(Localization.Get("funcruletitle"), Localization.Get("caverule"));
		}
	}

	protected override void Terminate()
	{
		// Unhooks the list's click event so it can't call into a terminated screen.
		tollgateList.onContentClick -= OnContentClick;
		base.Terminate();
	}
}
