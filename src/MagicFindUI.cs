/*
 * Drives the timed activity screen for the first user activity of type 1. Initialite binds the
 * tooltips; if Profile.Instance.magicFindData is missing it fetches it through an RPC coroutine
 * before refresh draws the drop rewards, the four milestone rewards at 20, 50, 100 and 200,
 * progress and notes. Each fight button checks the prop count and, if it is short, offers a
 * diamond purchase through PopUpUI. It then either sends the fight RPC directly when isSelected is
 * set or opens HeroChooseUI, whose confirm starts the battle. Update refreshes the countdown every
 * frame and closes the screen when time runs out, and the static instance lets PopActivityAwardUI
 * see whether this screen is open.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MagicFindUI : BaseMagicFindUI, IModal
{
	/// <summary>
	/// Replaced in Initialite; the initial object only serves until then.
	/// </summary>
	public ActivityCfgData activityItem = new ActivityCfgData();
	public static MagicFindUI instance;
	/// <summary>
	/// When true, fights skip hero selection and send the fight request directly.
	/// </summary>
	public bool isSelected;
	public ItemToolTip awardToolTip;
	public UITooltip toolTip;

	/// <summary>
	/// Reward items for the four milestone icons, filled from totalAward in refresh and read by
	/// onAwardPress for the tooltips.
	/// </summary>
	private ItemData itemdata1 = new ItemData();
	private ItemData itemdata2 = new ItemData();
	private ItemData itemdata3 = new ItemData();
	private ItemData itemdata4 = new ItemData();

	protected override void Initialite ()
	{
		base.Initialite ();
		instance = this;
		// Throws if no activity has type 1; when several do, the first one is used.
		activityItem = Profile.Instance.userActivity.FindAll(item => item.type == 1)[0];
		setFont ();
		Transform trans = base.transform;
		toolTip = ObjectUtil.Find<UITooltip> ("content/Tooltip", trans);
		UIEventListener.Get (icon1.gameObject).onPress = onAwardPress;
		UIEventListener.Get (icon2.gameObject).onPress = onAwardPress;
		UIEventListener.Get (icon3.gameObject).onPress = onAwardPress;
		UIEventListener.Get (icon4.gameObject).onPress = onAwardPress;
		UIEventListener.Get (prop.gameObject).onPress = onAwardPress;
		// Data that is already loaded is drawn at once; otherwise drawing waits for the request
		// coroutine to finish.
		if (Profile.Instance.magicFindData == null)
		{
			StartCoroutine (Begin ());
	    }else
		{
			refresh();
		}
	}


	private IEnumerator Begin()
	{
		yield return StartCoroutine (new RpcActivitygetdefeatdemoninfo (activityItem.aId).execute ());
		// refresh returns early if magicFindData is still null after the request.
		refresh ();
	}


    private void setFont()
    {
		titleTable.text = Localization.Get ("magicFindTitle");
		// Remaining time is endTime minus the current time, both as integers from TimeUtil.
		remainTime.text = string.Format(Localization.Get ("magicRemainTime"),TimeUtil.FormatTime(activityItem.endTime - TimeUtil.GetNowInt(), 1));
		limitTime.text = string.Format(Localization.Get ("magicLimitTime"),TimeUtil.IntToDataTime(activityItem.endTime).ToString("yyyy-MM-dd HH:mm:ss"));
        title1.text = Localization.Get("magicTitle1");
		title2.text = Localization.Get("magicTitle2");
		tipsBN.text = Localization.Get("magicBtnName1");
		// These counts match the thresholds used for awardFlag1 to awardFlag4 and the maximum of
		// 200 used for progress in refresh.
		awardTable1.text = string.Format(Localization.Get("magicFindTimes"), 20);
		awardTable2.text = string.Format(Localization.Get("magicFindTimes"), 50);
		awardTable3.text = string.Format(Localization.Get("magicFindTimes"), 100);
		awardTable4.text = string.Format(Localization.Get("magicFindTimes"), 200);
		title3.text = Localization.Get("magicTitle3");
		fightType1.text = Localization.Get("magicBtnName2");
		fightType10.text = Localization.Get("magicBtnName3");
		title5.text = Localization.Get("magicTitle5");
		title6.text = Localization.Get("magicTitle6");
		title7.text = Localization.Get("magicTitle7");
    }


	public void refresh()
	{
		// Nothing is drawn until both the fetched data and the activity exist.
		if (Profile.Instance.magicFindData == null || activityItem == null)
		{
			return;
		}
		selectedFlag.gameObject.SetActive (isSelected);
		title4.text = string.Format (Localization.Get ("magicTitle4"), Profile.Instance.magicFindData.propNum);
		List<ItemData> itemlist = new List<ItemData> ();
		// dropAward is a comma-separated list. Each entry is split on '_' and '|', fields 0 to 2
		// go to ItemData.CreateFrom, and only entries whose field 4 parses as 1 are listed. An
		// entry with fewer than five fields throws.
		for (int i = 0; i < activityItem.dropAward.Split(',').Length; i++)
		{
			string awardinfo = activityItem.dropAward.Split(',')[i];
			string[] itemstr = awardinfo.Split ('_', '|');
			if (int.Parse (itemstr [4]) != 1)
			{
				continue;
			}
			int aclass = int.Parse (itemstr [0]);
			int aid = int.Parse (itemstr [1]);
			int anum = int.Parse (itemstr [2]);
			itemlist.Add (ItemData.CreateFrom (aclass, aid, anum));
		}
		awardList.CellRenderName = "AwardsRender";
		awardList.setData (itemlist, true);


		// Only the first four totalAward entries are used and any extra entries are ignored; with
		// fewer than four, the remaining icons keep their previous ItemData.
		for (int i = 0; i < activityItem.totalAward.Split(',').Length; i++)
		{
			string awardinfo = activityItem.totalAward.Split(',')[i];
			string[] itemstr = awardinfo.Split ('_', '|');
			if (i == 0)
			{
				itemdata1 = ItemData.CreateFrom(int.Parse (itemstr [0]), int.Parse (itemstr [1]), int.Parse (itemstr [2]));
			}else if (i == 1)
			{
				itemdata2 = ItemData.CreateFrom(int.Parse (itemstr [0]), int.Parse (itemstr [1]), int.Parse (itemstr [2]));
			}else if (i == 2)
			{
				itemdata3 = ItemData.CreateFrom(int.Parse (itemstr [0]), int.Parse (itemstr [1]), int.Parse (itemstr [2]));
			}else if (i == 3)
			{
				itemdata4 = ItemData.CreateFrom(int.Parse (itemstr [0]), int.Parse (itemstr [1]), int.Parse (itemstr [2]));
			}
		}
		icon1.SetIcon (itemdata1);
		icon2.SetIcon (itemdata2);
		icon3.SetIcon (itemdata3);
		icon4.SetIcon (itemdata4);

		// Each flag shows once the total count reaches its threshold: for example, a total of 60
		// shows flags 1 and 2.
		awardFlag1.gameObject.SetActive ((Profile.Instance.magicFindData.getTotalNumber() < 20 ? false : true));
		awardFlag2.gameObject.SetActive ((Profile.Instance.magicFindData.getTotalNumber() < 50 ? false : true));
		awardFlag3.gameObject.SetActive ((Profile.Instance.magicFindData.getTotalNumber() < 100 ? false : true));
		awardFlag4.gameObject.SetActive ((Profile.Instance.magicFindData.getTotalNumber() < 200 ? false : true));

        // Progress is the total divided by 200, so 60 gives 0.3, and totals above 200 give a ratio
        // above 1.
        Util.SetSliderBar(progress, ((float)Profile.Instance.magicFindData.getTotalNumber()) / 200);
		percent.text = Profile.Instance.magicFindData.getTotalNumber () + "/" + 200;

		noteList.CellRenderName = "ActivityNoteListRender";
		noteList.setData (Profile.Instance.activityNotes, true);
	}






	
	/// <summary>
	/// Runs after the player confirms the diamond purchase offer. Type 1 needs 50 diamonds; type 2
	/// needs 50 for each missing prop below 10, so propNum 4 needs 300.
	/// </summary>
	private void ConfirmHandler(int type)
	{
		if ((type == 1 && Profile.Instance.user.diamond < 50) || (type == 2 && Profile.Instance.user.diamond < ((10 - Profile.Instance.magicFindData.propNum) * 50)))
		{
            UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("magicDiamondTips"));
			return;
		}

		// Once the cost check passes, this follows the same branching as the fight buttons.
		if (isSelected == true)
		{
			new RpcActivitydefeatdemonfight(activityItem.aId, type).GetRequest();
		}else{
			UIManager.Open<HeroChooseUI>().SetPopUI(UserFormationDataBase.TYPE_DEFEAT_DEMON, new HeroChooseUI.ChooseDelegate(fightHandler));
		}
	}


	/// <summary>
	/// HeroChooseUI callback; a cancelled choice does nothing.
	/// </summary>
	private void fightHandler(GameObject go, List<UserHeroData> hero, bool confirm)
	{
		string challengeId = string.Empty;
		if (confirm)
		{
			// The loop keeps the challengeId of the last type-1 activity, which is not
			// activityItem if several activities have type 1.
			foreach(ActivityCfgData item in Profile.Instance.userActivity)
			{
				if(item.type == 1){
					challengeId = item.challengeId;
				}
			}
			// challengeId is comma-separated: findType 1 takes the first id and any other findType
			// takes the second. The chosen id must exist in challengeInfoDictionary.
			int id = Profile.Instance.magicFindData.findType == 1 ? (int.Parse (challengeId.Split (',') [0])):(int.Parse (challengeId.Split (',') [1]));
			// Started on MainGame.instance, so the battle coroutine does not depend on this screen
			// staying active.
			MainGame.instance.StartCoroutine(BattleMain.Begin (UserFormationDataBase.TYPE_DEFEAT_DEMON, StaticData.Instance.challengeInfoDictionary[id]));
		}
	}






	protected override void ButtonClickHandler (GameObject go)
	{
		if (go.gameObject == radioBtn.gameObject)
		{
			isSelected = !isSelected;
			selectedFlag.gameObject.SetActive (isSelected);
		}else if (go.gameObject == fightType1.gameObject)
		{
			// findType is stored before the checks so that fightHandler later picks the matching
			// challenge id.
			Profile.Instance.magicFindData.findType = 1;
			// The single fight needs at least one prop; without one, the popup offers the
			// 50-diamond purchase and ConfirmHandler(1) runs on confirm.
			if (Profile.Instance.magicFindData.propNum <= 0)
			{
				PopUpUI popui = UIManager.Open<PopUpUI>();
				popui.SetPopUI (2, string.Format (Localization.Get ("magicFindTips"), 50, 1), null, null, delegate(GameObject go, bool confirm) {
					if(confirm){
						ConfirmHandler(1);
					}
				});
                popui.gameObject.layer = LayerMask.NameToLayer("UIForward");
				return;
			}
			if (isSelected == true)
			{
				new RpcActivitydefeatdemonfight(activityItem.aId, 1).GetRequest();
			}else{
				UIManager.Open<HeroChooseUI>().SetPopUI(UserFormationDataBase.TYPE_DEFEAT_DEMON,  new HeroChooseUI.ChooseDelegate(fightHandler));
			}
		}else if (go.gameObject == fightType10.gameObject)
		{
			Profile.Instance.magicFindData.findType = 2;
			// The ten-fight needs 10 props, and the offer prices only the shortfall: propNum 7
			// shows 150 diamonds for 3 props.
			if (Profile.Instance.magicFindData.propNum < 10)
			{
				PopUpUI popui = UIManager.Open<PopUpUI>();
				popui.SetPopUI (2, string.Format (Localization.Get ("magicFindTips"), (10 - Profile.Instance.magicFindData.propNum) * 50, 10 - Profile.Instance.magicFindData.propNum), null, null, delegate(GameObject go, bool confirm) {
					if(confirm){
						ConfirmHandler(2);
					}
				});
                popui.gameObject.layer = LayerMask.NameToLayer("UIForward");

				return;
			}
			if (isSelected == true)
			{
				new RpcActivitydefeatdemonfight(activityItem.aId, 2).GetRequest();
			}else{
				UIManager.Open<HeroChooseUI>().SetPopUI(UserFormationDataBase.TYPE_DEFEAT_DEMON,  new HeroChooseUI.ChooseDelegate(fightHandler));
			}
		}else if (go.gameObject == tipsBN.gameObject)
		{
			UIManager.Open<RulePopup>().setText(Localization.Get("magicRuleTitle"), Localization.Get("magicRuleDesc"));
		}else if(go.gameObject == closeBtn.gameObject)
		{
			UIManager.Close (this);
		}
	}


	/// <summary>
	/// Pressing a milestone icon shows the tooltip for that milestone's ItemData. ItemToolTip.Begin
	/// returns the tooltip, which is kept for reuse and destroyed in Terminate.
	/// </summary>
	private void onAwardPress(GameObject go, bool isPress)
	{
		if (go == icon1.gameObject)
		{
			awardToolTip = ItemToolTip.Begin (isPress, transform, awardToolTip, itemdata1);
		}else if (go == icon2.gameObject)
		{
			awardToolTip = ItemToolTip.Begin (isPress, transform, awardToolTip, itemdata2);
		}else if (go == icon3.gameObject)
		{
			awardToolTip = ItemToolTip.Begin (isPress, transform, awardToolTip, itemdata3);
		}else if (go == icon4.gameObject)
		{
			awardToolTip = ItemToolTip.Begin (isPress, transform, awardToolTip, itemdata4);
		}else if (go == prop.gameObject)
		{
			// The prop icon uses the shared UITooltip bound to this screen's Tooltip child; it
			// shows the text while pressed and empty text on release.
			UITooltip.MInstance = toolTip;
			UITooltip.Show (isPress ? Localization.Get("magicDropName")+"\n" + Localization.Get("magicDropTips2") : string.Empty);
		}
	}


	/// <summary>
	/// Runs every frame, and closes the screen as soon as the remaining time is zero or negative.
	/// </summary>
	void Update()
	{
		remainTime.text = string.Format (Localization.Get ("magicRemainTime"), TimeUtil.FormatTime (activityItem.endTime - TimeUtil.GetNowInt (), 1));
		if (activityItem.endTime - TimeUtil.GetNowInt () <= 0)
		{
			UIManager.Close(this);
		}
	}







    protected override void Terminate()
    {
		instance = null;
        base.Terminate();
		// The kept tooltip is destroyed after base.Terminate, together with the screen.
		if (awardToolTip && awardToolTip != null)
		{
			Destroy (awardToolTip);
			awardToolTip = null;
		}
    }
}
