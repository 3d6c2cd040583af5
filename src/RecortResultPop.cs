/*
 * Shows the result of an arena battle report replay. Begin locks the UI, waits 0.2 seconds, closes
 * all UI, opens this popup and passes the outcome to refresh. refresh fills both hero groups and
 * the name and level labels from BattleMain's report. It then swaps the result sprites and
 * background colours between the two sides depending on who won. The close button returns through
 * BattleMain.OpenBeforeUI with both flags false.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RecortResultPop : BaseRecortResultPop, IModal
{
	public static IEnumerator Begin(bool win)
	{
		UIManager.Lock();
		yield return new WaitForSeconds(0.2f);
		UIManager.CloseAll(true, true);
		UIManager.Open<RecortResultPop>().refresh(win);
		UIManager.Unlock();
	}

	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.NONE);
		titleTxt.text = Localization.Get("arenarecort");
		heroGroup1.CellRenderName = "ArenaHeroRender";
		heroGroup2.CellRenderName = "ArenaHeroRender";
	}

	public void refresh(bool win)
	{
		// Without a BattleMain, the popup stays unfilled.
		if (BattleMain.Instance == null)
			return;
		BattleReportData reportData = BattleMain.Instance.reportInfo;
		Profile enemyProfileData = reportData.getEnemyInfo();
		Profile userProfileData = reportData.getUserInfo();
		heroGroup1.setData(userProfileData.userHero);
		heroGroup2.setData(enemyProfileData.userHero);
		nameTxt2.text = enemyProfileData.user.name + "   Lv." + enemyProfileData.user.level;
		nameTxt1.text = userProfileData.user.name + "   Lv." + userProfileData.user.level;
		// The two sides swap sprite names between win and loss. The losing side's background is
		// tinted red and the winner's is white.
		if (win)
		{
			resImg1.spriteName = "zi-sheng";
			resImg2.spriteName = "zi-bai";
			bg1.spriteName = "shuzidi-lv";
			bg2.spriteName = "shuzidi-huang";
			bg2.color = Color.red;
			bg1.color = Color.white;
		}
		else
		{
			resImg1.spriteName = "zi-bai";
			resImg2.spriteName = "zi-sheng";
			bg1.spriteName = "shuzidi-huang";
			bg2.spriteName = "shuzidi-lv";
			bg1.color = Color.red;
			bg2.color = Color.white;
		}
	}
	
	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
        if (go == closeBN.gameObject)
		{
			MainGame.instance.StartCoroutine(BattleMain.Instance.OpenBeforeUI(false, false));
			UIManager.Close(this);
		}
	}

    protected override void Terminate()
    {
        // Only passes cleanup to the base class.
        base.Terminate();
    }
}
