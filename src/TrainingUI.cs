/*
 * Shows the training ground list, with one TrainingRender cell per entry in the profile's training
 * list. When the profile has no list yet, it fetches one through an RPC coroutine first. A static
 * Instance points at the open screen between Initialite and Terminate. Clicking a closed entry
 * shows a tip with its opening weeks. Clicking an open entry checks the player's heroes against
 * that entry's camp: with no matching hero a tip names the camp, otherwise the list's hero models
 * are hidden and a difficulty screen opens with the chapter's challenges. A camp voice line plays
 * on every click on an open entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrainingUI : BaseTrainingGroundUI,IModal
{
	public static TrainingUI Instance;
	
	protected override void Initialite()
	{
		Instance = this;
		// HomeButtonType.NONE means UIBase plays no open animation for this screen.
		base.Initialite(HomeButtonType.NONE,null);
		tollgateList.onContentClick = (UILoopDraggablePanel.OnContentClick)Delegate.Combine(tollgateList.onContentClick, new UILoopDraggablePanel.OnContentClick(this.OnContentClick));
		bg.width = UIManager.mainwidth;
		bg.height = UIManager.mainheight;
		tollgateList.CellRenderName = "TrainingRender";
		titleImg.MakePixelPerfect();
		if (Profile.Instance.userTrainingList == null)
		{
			StartCoroutine(Begin());
		}
		else
		{
			Refresh();
		}
	}
	
	private IEnumerator Begin()
	{
		// Refresh waits until the RPC coroutine has finished, so the list is only filled after the
		// training data arrives.
		yield return StartCoroutine(new RpcTraininginfo().execute());
		Refresh();
	}
	
	private void Refresh()
	{
	     tollgateList.setData(Profile.Instance.userTrainingList, true);
	}
	
	public void ShowHeroActor(bool status)
	{
		// Each cell in the list is expected to carry a TrainingRender, whose hero model is shown
		// or hidden.
		List<GameObject> cList = tollgateList.getItemList();
		foreach(GameObject go in cList)
		{	
			go.GetComponent<TrainingRender>().heroActor.gameObject.SetActive(status);
		}
	}
	
	protected override void OnContentClick (UILoopDraggablePanel panel, GameObject go, GameObject target)
	{
		if (panel == tollgateList)
		{
			UserTrainingData userTollgateData = tollgateList.getData(go) as UserTrainingData;
			if (userTollgateData.IsClose)
			{
				UIManager.Open<PopTipUI>().SetPopUI(userTollgateData.openWeeks);
				return;
			}
			string campStr = string.Empty;
			ChallengeChapterInfoData campaignData = StaticData.Instance.challengeChapterDictionary[userTollgateData.type];
			// Heroes of country 0 qualify for every camp. For example, chapter 102 accepts
			// countries 0 and 2, and any id other than 101 or 102 is matched against country 3.
			List<UserHeroData>  userLst = Profile.Instance.userHero.FindAll (delegate (UserHeroData rec) {
				HeroInfoData hid = StaticData.Instance.heroDictionary[rec.id];
				if(campaignData.id == 101)
					return hid.country == 0 || hid.country == 1;
				else if(campaignData.id == 102)
					return hid.country == 0 || hid.country == 2;
				else
					return  hid.country == 0 || hid.country == 3;
			});
			string soundName;
			if(campaignData.id == 101)
			{
				campStr = Localization.Get("herocountry1");
				soundName = StaticData.Instance.voiceDictionary[2101].voice;
			}
			else if(campaignData.id == 102)
			{
				campStr = Localization.Get("herocountry2");
				soundName = StaticData.Instance.voiceDictionary[2102].voice;
			}
			else
			{
				campStr = Localization.Get("herocountry3");
				soundName = StaticData.Instance.voiceDictionary[2103].voice;
			}
			// With no qualifying hero the difficulty screen is not opened, but the voice line
			// below still plays.
			if(userLst.Count <= 0)
			{
				UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("trainingTip2"),campStr));
			}
			else
			{
				ShowHeroActor(false);
				UIManager.Open<TrainingDifficultyUI>().Begin(campaignData.getChallengeInfos(),userTollgateData);
			}
			DelayPlaySound.playSoundNow(soundName);
		}
	}
	
	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler (go);
		if (go == btnReturn.gameObject)
		{
			UIManager.Close(this);
		}
		else if(go == ruleBN.gameObject)
		{
			UIManager.Open<RulePopup>().setText(Localization.Get("trainingRuleTitle"),Localization.Get("trainingRuleDesc"));
		}
	}
	
	protected override void Terminate()
	{
		tollgateList.onContentClick = (UILoopDraggablePanel.OnContentClick)Delegate.Remove(tollgateList.onContentClick, new UILoopDraggablePanel.OnContentClick (this.OnContentClick));
		base.Terminate ();
		Instance = null;
	}
}
