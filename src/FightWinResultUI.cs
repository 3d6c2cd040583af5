/*
 * Shows the battle victory screen. Begin locks the UI, waits half a second, closes the fight HUD,
 * opens this screen and calls InitData. InitData shows either stars or a win banner depending on
 * battle type, merges duplicate reward entries, and fills the items, gold and exp. It then fills
 * the hero list in one of three ways. The default way runs corpShow, which animates the corps
 * level bar, fills the heroes and finally applies rewards through handlerAward. Hero and item
 * cells read heroexps, lvTxt and itemToolTip through the static instance, which Terminate clears.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FightWinResultUI : BaseFightWinResultUI, IModal
{
	public static FightWinResultUI instance;
	
	private int formationtype;
	/// <summary>
	/// Set in InitData before any hero list is filled, because FightWinHeroRender reads it in
	/// OnDataChange.
	/// </summary>
	public int heroexps;
	
	public CampaignrewardReturnBase getInfoData;
	public ItemToolTip itemToolTip;
	public static IEnumerator Begin(int type, CampaignrewardReturnBase challengeInfo, int score = 0)
	{
        // Input stays locked during the delay and the swap from the fight HUD to this screen.
        UIManager.Lock();

		yield return new WaitForSeconds(0.5f);

		UIManager.Close<fightUI>();
		UIManager.Open<FightWinResultUI>().InitData(type, challengeInfo, score);
        UIManager.Unlock();
	}
	
	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.NONE);
        instance = this;
		itemList.CellRenderName = "FightWinRender";
		heroList.CellRenderName = "FightWinHeroRender";

        // All stars start at zero scale, and InitData tweens up the ones that were earned.
        star1.localScale = star2.localScale = star3.localScale = Vector3.one * 0;
		
		infoBN.gameObject.SetActive(false);
	}

	public void InitData(int type, CampaignrewardReturnBase info, int score)
	{
		formationtype = type;
		getInfoData = info;
		if (type == UserFormationDataBase.TYPE_TOLLGATE)
		{
			replayBN.gameObject.SetActive(BattleMain.Instance.campaignInfo.type != 1);
			starshow.gameObject.SetActive(true);
			winSpt.gameObject.SetActive(false);
			// The three tweens start at 0.5, 1.0 and 1.5 seconds. Star n grows only if score is at
			// least n, so with score 2, star 3 stays at zero scale. Only completeHandler3 does
			// anything, playing sound 7, the same sound the other branch plays at once.
			iTween.ScaleTo(star1.gameObject, iTween.Hash("scale", score < 1 ? Vector3.one * 0 : Vector3.one, "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 0.5f, "oncomplete", new System.Action(completeHandler1)));
			iTween.ScaleTo(star2.gameObject, iTween.Hash("scale", score < 2 ? Vector3.one * 0 : Vector3.one, "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 1.0f, "oncomplete", new System.Action(completeHandler2)));
			iTween.ScaleTo(star3.gameObject, iTween.Hash("scale", score < 3 ? Vector3.one * 0 : Vector3.one, "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 1.5f, "oncomplete", new System.Action(completeHandler3)));
		}
		else
		{
		    DelayPlaySound.playSoundNow(7);
			replayBN.gameObject.SetActive(false);
			starshow.gameObject.SetActive(false);
			winSpt.gameObject.SetActive(true);
		}
		
		if (getInfoData != null)
		{
			// Entries with the same itemType and itemId are summed into new copies, so the objects
			// in getInfoData.reward are not changed. For example, two entries of type 1, id 5 with
			// counts 3 and 2 become one entry with count 5.
			List<ItemDataBase> newlist = new List<ItemDataBase>();
			foreach (ItemDataBase t in getInfoData.reward)
			{
				bool flag = false;
				foreach (ItemDataBase t2 in newlist)
				{
					if (t2.itemType == t.itemType && t2.itemId == t.itemId)
					{
						t2.itemNum+= t.itemNum;
						flag = true;
						break;
					}
				}
				if (!flag)
				{
					ItemDataBase temp = new ItemDataBase();
					temp.itemId = t.itemId;
					temp.itemNum = t.itemNum;
					temp.itemType = t.itemType;
					newlist.Add(temp);
				}
			}
			goldTxt.setValue(getInfoData.gold, true, 0.5f);
			heroexps = getInfoData.exph;
			itemList.setData(Data.CreateList<ItemData>(newlist) as System.Collections.IEnumerable, true);
			
			expTxt.setValue(getInfoData.expt, true, 0.5f);
		}
		else
		{
			expTxt.setValue(0, true, 0.5f);
			goldTxt.setValue(0, true, 0.5f);
		}
		// The float cast keeps the fraction from being truncated by integer division.
		expBar.fillAmount = (float)Profile.Instance.user.exp / CorpLevelInfoData.GetLevelExpCorps(Profile.Instance.user.level);
		if (type == UserFormationData.TYPE_FIHGTREPORT)
		{
			heroList.setData(BattleMain.Instance.reportInfo.getUserInfo().userHero);
		}
		else if (type == UserFormationDataBase.TYPE_SUMMONER)
		{
			heroList.setData(Profile.Instance.userSummoner.GetHerosByGroup());
			lvTxt.text = Profile.Instance.user.level.ToString();
		}
		else
		{
			// Only this path reaches handlerAward, so the report and summoner types do not add
			// gold or exp here.
			StartCoroutine(corpShow(getInfoData));
		}
		
		if (getInfoData != null && getInfoData.atydrop != null && getInfoData.atydrop.Count > 0)
		{
			List<ItemData> itemDatas = Data.CreateList<ItemData>(getInfoData.atydrop);
			PopActivityDropUI popActivityDropUI = UIManager.Open<PopActivityDropUI>();
			popActivityDropUI.SetPopUI(Localization.Get("magicDropAward"), itemDatas);
		}
	}

	void completeHandler1()
	{
	}

	void completeHandler2()
	{
	}

	void completeHandler3()
	{
        DelayPlaySound.playSoundNow(7);
	}
	/// <summary>
	/// Example: exp 90 plus 40 gives 130 against a need of 100, so the level goes up by one with 30
	/// exp carried. The loop also stops at GetMaxLevel.
	/// </summary>
	public IEnumerator corpShow(CampaignrewardReturnBase getInfoData)
	{
		float currentexp = Profile.Instance.user.exp + (getInfoData != null ? getInfoData.expt : 0);
		int lv = Profile.Instance.user.level;
		handlerBar(lv, currentexp, expBar.fillAmount);
		yield return new WaitForEndOfFrame();
		while (lv < CorpLevelInfoData.GetMaxLevel() && currentexp >= CorpLevelInfoData.GetLevelExpCorps(lv))
		{
			lv++;
			currentexp -= CorpLevelInfoData.GetLevelExpCorps(lv - 1);
			handlerBar(lv, currentexp, 0);
			yield return new WaitForEndOfFrame();
		}

		yield return new WaitForEndOfFrame();
		UserFormationData ufd = Profile.Instance.GetFormationByType(formationtype);
		// The heroes are filled after the level loop, so hero cells read the final level from
		// lvTxt.
		heroList.setData(ufd.Getheros);
		yield return new WaitForEndOfFrame();
		if (getInfoData != null)
		{
			handlerAward(getInfoData);
		}
	}
	
	void handlerBar(int lv, float currentexp, float startshow)
	{
		// Each call also updates the level label, so the text follows every level step.
		lvTxt.text = lv.ToString();
		iTween.ValueTo(gameObject, iTween.Hash("from", startshow, "to", currentexp / CorpLevelInfoData.GetLevelExpCorps(lv), "time", 0.6f, "onupdate", "OnUpdateTween", "onupdatetarget", gameObject));
	}
	
	void OnUpdateTween(float value)
	{
		expBar.fillAmount = value;
	}

    protected override void Terminate()
    {
        if (itemToolTip && itemToolTip != null)
        {
            GameObject.Destroy(itemToolTip);
            itemToolTip = null;
        }
        instance = null;
        base.Terminate();
    }
	
	public void handlerAward(CampaignrewardReturnBase getInfoData)
	{
		Profile.Instance.user.AddGold(getInfoData.gold);
		Profile.Instance.AddCorpExp(getInfoData.expt);
		// Hero exp goes to the heroes in BattleMain's formation, which can differ from the
		// displayed list. Reward items are granted from the unmerged reward list.
		foreach (UserHeroData hero in BattleMain.Instance.formationDat.Getheros)
		{
			if (getInfoData.exph > 0)
			{
				hero.AddExp(getInfoData.exph);
			}
		}
		Award new_obj = new Award(Data.CreateList<ItemData>(getInfoData.reward));
		new_obj.getAward();
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		if (go == okBN.gameObject || go == replayBN.gameObject)
		{
			// The same call serves both buttons. The first flag tells it whether replay was
			// chosen.
			MainGame.instance.StartCoroutine(BattleMain.Instance.OpenBeforeUI(go == replayBN.gameObject, true));
			UIManager.Close(this);
		}
	}
}
