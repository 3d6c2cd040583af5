/*
 * Runs a modal achievement panel. Initialite localizes the labels, lists the achievements finished
 * in the last 86400 time units, adds up completion per achievement type, and sets up the
 * cumulative reward bar. The count and countTotal fields are filled only by setProgress, and
 * setAward, TabClickHandler and the progress labels read them, so setProgress must run before
 * those values mean anything. Tab 0 shows the progress overview. Tabs 1 to 5 show one row per
 * achievement chain, built by generList. Clicking a row opens a detail view through
 * achieveDetailListHandler and achieveDetailHandler, and clicking achieveTitle returns to the row
 * list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AchieveUI : BaseAchieveUI , IModal {

	public UserHeroData			currentHero;
	public HeroInfoData			heroInfo;
	public static AchieveUI		instance;
	public EquipPositonData		heroEquip;
	public List<EquipEnchantInfoData>  enchantInfoList = new List<EquipEnchantInfoData>();
	/// <summary>
	/// Tab index: 0 is the progress overview, and 1 to 5 are compared directly with
	/// GetAchieveInfo().type.
	/// </summary>
	private int					_currentSelectIndex;
	/// <summary>
	/// count1 to count5 hold the summed GetAchieveInfo().count of finished achievements of type 1
	/// to 5, added up by setProgress.
	/// </summary>
	private float			count1;
	private float			count2;
	private float			count3;
	private float			count4;
	private float			count5;
	/// <summary>
	/// countTotal1 to countTotal5 hold the same sums over all achievements of each type, finished
	/// or not, and serve as the denominators of the percentages.
	/// </summary>
	private float			countTotal1;
	private float			countTotal2;
	private float			countTotal3;
	private float			countTotal4;
	private float			countTotal5;
	private UIEventListener		panelListener;
	/// <summary>
	/// Reward id of the cumulative tier currently on offer, chosen in setAward and used to fetch
	/// the chest contents.
	/// </summary>
	public int				rewardID;
	/// <summary>
	/// Set just before Begin starts, because Begin passes this value to RpcAchievementread.
	/// </summary>
	private int				achieveID;
	/// <summary>
	/// While true, one read RPC may start; achieveDetailListHandler sets it false and this class
	/// never sets it back to true.
	/// </summary>
	public bool				showrpc = true;
	/// <summary>
	/// Kept so ParticleshowAlways can reuse the same effect on later calls; destroyed in Terminate.
	/// </summary>
	private ParticlesControl receiveEffect;

    public int currentSelectIndex
    {
        get { return _currentSelectIndex; }
        set
        {
            _currentSelectIndex = value;
            // Assigning the property also moves the tab highlight, so the index and the tab stay
            // in sync.
            optionTab.SetSelected(currentSelectIndex);
        }
    }

	/// <summary>
	/// 初始化
	/// </summary>
	protected override void Initialite() {
		base.Initialite();
		instance = this;
		setFont();
        currentSelectIndex            = 0;
        optionTab.CellRenderName      = "TabRender";
		optionTab.SetSelected(currentSelectIndex);
		// Tab clicks switch views, and clicks on either list open the detail view.
		optionTab.onContentClick	  += TabClickHandler;
		recentAchieveList.onContentClick += OnContentClick;
		achievementList.onContentClick += OnContentClick;
		// The per-type "new" markers and the detail "new" badge start hidden.
		hasNew1.gameObject.SetActive(false);
		hasNew2.gameObject.SetActive(false);
		hasNew3.gameObject.SetActive(false);
		hasNew4.gameObject.SetActive(false);
		hasNew5.gameObject.SetActive(false);
		isNew.gameObject.SetActive(false);
		// progressHandler calls setAward before setProgress has filled the counts, so setAward is
		// called again afterwards with the real totals.
		progressHandler();
		setProgress();
		setAward();
	}

	private void setFont() {
		cell0.label.text = cell0.selectLabel.text = Localization.Get("achieveTabName0");
		cell1.label.text = cell1.selectLabel.text = Localization.Get("achieveTabName1");
		cell2.label.text = cell2.selectLabel.text = Localization.Get("achieveTabName2");
		cell3.label.text = cell3.selectLabel.text = Localization.Get("achieveTabName3");
		cell4.label.text = cell4.selectLabel.text = Localization.Get("achieveTabName4");
		cell5.label.text = cell5.selectLabel.text = Localization.Get("achieveTabName5");
		receiveBN.text = Localization.Get("achieveReceiveBn");
		shopTxt.text = Localization.Get("achievebn");
		title.text = Localization.Get("achieveTitle");
		title2.text = Localization.Get("achieveTips1");
		title3.text = Localization.Get("achieveTips2");
		title4.text = Localization.Get("achieveTips3");
	}

	/// <summary>
	/// tab切换
	/// </summary>
	public void TabClickHandler( UIGroup content , GameObject gameObj )
	{
        base.ButtonClickHandler(gameObj);
		// Takes the index from the tab widget, which has already moved to the clicked cell.
		currentSelectIndex = optionTab.selectIndex;
		if( currentSelectIndex == 0 ) {
			title.text = Localization.Get("achieveTitle");
			progressHandler();
		} else {
			if( currentSelectIndex == 1 ) {
				// The "0%" format multiplies by 100 and rounds; for example, count1 = 30 and
				// countTotal1 = 120 give 0.25, shown as "(25%)".
				title.text =  Localization.Get("achieveTabName1") + string.Format("({0})",(count1/countTotal1).ToString("0%"));
            } else if( currentSelectIndex == 2 ) {
				title.text =  Localization.Get("achieveTabName2") + string.Format("({0})",(count2/countTotal2).ToString("0%"));
            } else if( currentSelectIndex == 3 ) {
				title.text =  Localization.Get("achieveTabName3") + string.Format("({0})",(count3/countTotal3).ToString("0%"));
            }else if( currentSelectIndex == 4 ) {
				title.text =  Localization.Get("achieveTabName4") + string.Format("({0})",(count4/countTotal4).ToString("0%"));
            } else if( currentSelectIndex == 5 ) {
				// Tab 5's title always shows a fixed "0%".
				title.text =  Localization.Get("achieveTabName5") + string.Format("({0})","0%");
			}
			// Builds the chain list for the type, then shows the list and hides the progress view
			// and the detail view.
			generList(currentSelectIndex);
			progressContainer.gameObject.SetActive(false);
			achieveContainer.gameObject.SetActive(true);
			achievementList.gameObject.SetActive(true);
			achieveDetailList.gameObject.SetActive(false);
			achieveTitle.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// 成就进度
	/// </summary>
	public void progressHandler() {
		achieveContainer.gameObject.SetActive(false);
		progressContainer.gameObject.SetActive(true);
		achieveTitle.gameObject.SetActive(false);
		List<UserAchievementData>	temp = new List<UserAchievementData>();
		ArrayList					list = new ArrayList();
		foreach( UserAchievementData data in Profile.Instance.userAchievement ){
			// An achievement counts as recent when it is finished and its finishTime is no more
			// than 86400 behind TimeUtil.GetNowInt().
			if( data.isFinish == 1 && TimeUtil.GetNowInt() - data.finishTime <= 86400 ) {
				temp.Add(data);
			}
		}
		temp.Sort(CompareFunc);
		// setData is given an ArrayList, so the sorted entries are copied into one.
		list.AddRange(temp.ToArray());
		recentAchieveList.CellRenderName = "AchieveRecentRender";
		recentAchieveList.setData(list,true);
		setAward();
	}

	/// <summary>
	/// Sorts newest first, e.g. finishTime 500 comes before 300; equal times compare as 0.
	/// </summary>
	public int CompareFunc( UserAchievementData a,UserAchievementData b ) {
		if( a.finishTime < b.finishTime ) {
			return 1;
		}else if( a.finishTime > b.finishTime ) {
			return -1;
		}else {
			return 0;
		}
	}

	/// <summary>
	/// Puts finished entries (isFinish 1) before unfinished ones (0). List.Sort is not stable, so
	/// order within each group is not kept.
	/// </summary>
	public int CompareFunc2( UserAchievementData a,UserAchievementData b ) {
		if( a.isFinish < b.isFinish) {
			return 1;
		}else if( a.isFinish  > b.isFinish ) {
			return -1;
		}else {
			return 0;
		}
	}

	/// <summary>
	/// 成就总完成度奖励
	/// </summary>
	public void setAward() {
		// achieveRewardNum is the number of tiers already claimed, and the next tier is the
		// dictionary key achieveRewardNum + 1, capped at temp.Count.
		int					maxCccount = 0;
		rewardID = 0;
		UserExtendData		userExtend = Profile.Instance.userExtend;
		// Total weight of finished achievements across all five types, so setProgress must have
		// run first.
		int					currentCCCount = (int)(count1 + count2 + count3 + count4 + count5);
		int					achieveRewardNum = userExtend.achievementReward;

		Dictionary<object,AchievementRewardInfoData>	temp = StaticData.Instance.achievementRewardDictionary;
		// Every pass writes the same entry, so the loop's effect is one lookup. With temp.Count of
		// 1 or less the body never runs, and rewardID and maxCccount stay 0. For example, with 5
		// tiers and 2 claimed, key 3 is used; with 5 claimed, key 5 is shown again.
		for( int i = 1; i < temp.Count; i++ ) {
			rewardID = temp[Math.Min(achieveRewardNum+1,temp.Count)].rewardId;
			maxCccount = temp[Math.Min(achieveRewardNum+1,temp.Count)].count;
		}
		awards.CellRenderName = "AwardRender";
		List<ItemData> list = StaticData.Instance.getChestListAwards(rewardID);
		awards.setData(list);
		currentLabel.text = string.Format(Localization.Get("achieveCurrent"),currentCCCount,maxCccount);
		Util.SetSliderBar(currentProgress,(float)currentCCCount/(float)maxCccount);
		// The button is disabled below the tier threshold, and also once every tier is claimed.
		receiveBN.disabled = (currentCCCount < maxCccount)?true:false;
		if (achieveRewardNum >= temp.Count) {
			receiveBN.disabled = true;
		}
		// The button effect is visible only while the button is enabled.
		receiveEffect = Function.ParticleshowAlways("UI_wujiangjinjie_anniu",receiveBN.gameObject, receiveEffect, !receiveBN.disabled,1,"UI");
		// Grays the button under the same two conditions that disable it.
		Function.SetGray(receiveBN.gameObject,(currentCCCount >= maxCccount && achieveRewardNum < temp.Count) ? false : true);
    }

	/// <summary>
	/// 成就总完成度
	/// </summary>
	public void setProgress() {
		// Only the slider values are reset here; the count fields are added to below.
		totalProgress.value = 0f;
		progress1.value = 0f;
		progress2.value = 0f;
		progress3.value = 0f;
		progress4.value = 0f;
		progress5.value = 0f;
		foreach( UserAchievementData data in Profile.Instance.userAchievement ) {
			// Each achievement adds its count weight to the bucket for its type. Types outside 1
			// to 5 are ignored.
			switch( data.GetAchieveInfo().type ) {
			case 1:
				countTotal1 +=  data.GetAchieveInfo().count;
				if( data.isFinish == 1  ) {
					count1 += data.GetAchieveInfo().count;
				}
				break;
			case 2:
				countTotal2 +=  data.GetAchieveInfo().count;
				if( data.isFinish == 1  ) {
					count2 += data.GetAchieveInfo().count;
				}
				break;
			case 3:
				countTotal3 +=  data.GetAchieveInfo().count;
				if( data.isFinish == 1  ) {
					count3 += data.GetAchieveInfo().count;
				}
				break;
			case 4:
				countTotal4 +=data.GetAchieveInfo().count;
				if( data.isFinish == 1  ) {
					count4 += data.GetAchieveInfo().count;
				}
				break;
			case 5:
				countTotal5 +=  data.GetAchieveInfo().count;
				if( data.isFinish == 1  ) {
					count5 += data.GetAchieveInfo().count;
				}
				break;
			}
		}
		// For example, 40 finished out of 160 gives the label "25%" and the text "40/160".
		float total = count1 + count2 + count3 + count4 + count5;
		float totalCount = countTotal1 + countTotal2 + countTotal3 + countTotal4 + countTotal5;
		totalLabel.text = string.Format(Localization.Get("achievePercent"),(total/totalCount).ToString("0%"));
		totalPercent.text = total + "/" + totalCount;
		progressLabel1.text = string.Format(Localization.Get("achievePercent1"),(count1/countTotal1).ToString("0%"));
		progressLabel2.text = string.Format(Localization.Get("achievePercent2"),(count2/countTotal2).ToString("0%"));
		progressLabel3.text = string.Format(Localization.Get("achievePercent3"),(count3/countTotal3).ToString("0%"));
		progressLabel4.text = string.Format(Localization.Get("achievePercent4"),(count4/countTotal4).ToString("0%"));
		// Label 5 always shows "0%", while slider 5 uses count5/countTotal5.
		progressLabel5.text = string.Format(Localization.Get("achievePercent5"),"0%");
		Util.SetSliderBar(totalProgress,total/totalCount);
		Util.SetSliderBar(progress1,count1/countTotal1);
		Util.SetSliderBar(progress2,count2/countTotal2);
		Util.SetSliderBar(progress3,count3/countTotal3);
		Util.SetSliderBar(progress4,count4/countTotal4);
		Util.SetSliderBar(progress5,count5/countTotal5);
	}

	/// <summary>
	/// 成就列表
	/// </summary>
	/// <param name="achieveType">成就类型</param>
	public void generList( int achieveType ) {
		// Keeps one entry per chain, keyed by getType. A finished entry overwrites whatever is in
		// its slot, so the last finished entry in profile order wins. An unfinished entry only
		// fills an empty slot. For example, a chain listed A finished, B finished, C unfinished
		// shows B.
		Dictionary<int,UserAchievementData> dict = new Dictionary<int, UserAchievementData>();
		for( int i = 0; i < Profile.Instance.userAchievement.Count; i++ ) {
			UserAchievementData data =  Profile.Instance.userAchievement[i] as UserAchievementData;
			if( data.GetAchieveInfo().type == achieveType) {
				if( data.isFinish == 1) {
					if (dict.ContainsKey(data.GetAchieveInfo().getType)) {
						dict[data.GetAchieveInfo().getType] = data;
					} else {
                        dict.Add(data.GetAchieveInfo().getType, data);
                    }
				} else {
					if (!dict.ContainsKey(data.GetAchieveInfo().getType)) {
                        dict[data.GetAchieveInfo().getType] = data;
                    }
				}
            }
        }

		// Dictionary order is not guaranteed, so the list is sorted afterwards.
		List<UserAchievementData> temp = new List<UserAchievementData>();
		foreach( KeyValuePair<int,UserAchievementData> item in dict ){
			temp.Add(item.Value);
		}

		temp.Sort(CompareFunc2);
		achievementList.CellRenderName = "AchieveRender";
		achievementList.setData(temp,true);
	}

	/// <summary>
	/// Collects every achievement of the chain for the detail list and clears each item's flag.
	/// While showrpc is true, it starts a read RPC for the first finished, unread entry and pauses
	/// 0.1 s before continuing.
	/// </summary>
	public IEnumerator achieveDetailListHandler( int achieveType ) {
		List<UserAchievementData> achievement = new List<UserAchievementData>();
		foreach( UserAchievementData item in Profile.Instance.userAchievement) {
			if( item.GetAchieveInfo().getType == achieveType ) {
					item.flag = false;
					achievement.Add(item);
					if (item.isFinish == 1 && item.isRead == 0 && showrpc ) {
						achieveID = item.id;
						showrpc = false;
						StartCoroutine(Begin());
						yield return new WaitForSeconds(0.1f);
					}
                }
            }
		achieveDetailList.CellRenderName = "AchieveDetailRender";
		achieveDetailList.setData(achievement,true);
		yield return null;
    }

	private IEnumerator Begin() {
        // Waits until the RPC's execute coroutine has finished.
        yield return StartCoroutine( new RpcAchievementread( achieveID ).execute() );
    }

	/// <summary>
	/// Fills the detail header. The header is grayed when no entry of the chain is finished, and
	/// the "new" badge shows for an entry that is recent and unread.
	/// </summary>
	private void achieveDetailHandler( UserAchievementData data ) {
		List<UserAchievementData>	member = new List<UserAchievementData>();
		foreach( UserAchievementData item in Profile.Instance.userAchievement) {
			if( item.GetAchieveInfo().getType == data.GetAchieveInfo().getType ) {
				member.Add(item);
			}
		}
		int finishCountGoldNum = 0;
		int isGoldNum = 0;
		int currentFinishGold = 0;
		for (int i = 0; i < member.Count; i++) {
            UserAchievementData item = member[i];
            isGoldNum += item.GetAchieveInfo().count;
			if(item.isFinish == 1) {
				currentFinishGold ++;
				finishCountGoldNum += item.GetAchieveInfo().count;
			}
		}
		achieveTitleDesc.text = data.GetAchieveInfo().desc;
		achieveTitleName.text = data.GetAchieveInfo().name;
		isNew.gameObject.SetActive((TimeUtil.GetNowInt() - data.finishTime <= 86400 && data.isRead == 0)?true:false);
		Function.SetGray(bg.gameObject,(currentFinishGold == 0)?true:false);
		Function.SetGray(quality.gameObject,(currentFinishGold == 0)?true:false);
		icon1.spriteName = data.GetAchieveInfo().icon;
		finishNum.text = data.GetAchieveInfo().count.ToString();
		// In the detail view the title drops the percentage suffix; tab 5 leaves the title
		// unchanged.
		if( currentSelectIndex == 1) {
			title.text = Localization.Get("achieveTabName1");
		}else if( currentSelectIndex == 2 ) {
			title.text = Localization.Get("achieveTabName2");
        } else if( currentSelectIndex == 3 ) {
			title.text =  Localization.Get("achieveTabName3");
        }else if( currentSelectIndex == 4 ) {
			title.text =  Localization.Get("achieveTabName4");
        }
	}

	/// <summary>
	/// 事件
	/// </summary>
	protected override void OnContentClick(UILoopDraggablePanel panel, GameObject go, GameObject target)
	{
		if( panel == achievementList ) {
			// Each detail opening rebinds achieveTitle's click to ButtonClickHandler, which takes
			// the view back to the chain list.
			panelListener = UIEventListener.Get(achieveTitle.gameObject);
			panelListener.onClick = ButtonClickHandler;
			AchieveRender tclickedItemRender = target.GetComponent<AchieveRender>();
			UserAchievementData data = tclickedItemRender.achivementData;
			achievementList.gameObject.SetActive(false);
			achieveDetailList.gameObject.SetActive(true);
			achieveTitle.gameObject.SetActive(true);
			// The detail list fills through a coroutine and can finish after achieveDetailHandler,
			// which runs at once.
			StartCoroutine(achieveDetailListHandler(data.GetAchieveInfo().getType ));
			achieveDetailHandler(data);
		}else if( panel == recentAchieveList ) {
			panelListener = UIEventListener.Get(achieveTitle.gameObject);
			panelListener.onClick = ButtonClickHandler;
			AchieveRecentRender tclickedItemRender = target.GetComponent<AchieveRecentRender>();
			UserAchievementData data = tclickedItemRender.UserAchievementData;
			progressContainer.gameObject.SetActive(false);
			achieveContainer.gameObject.SetActive(true);
			achieveDetailList.gameObject.SetActive(true);
			achieveTitle.gameObject.SetActive(true);
			achievementList.gameObject.SetActive(false);
			// A recent entry jumps to the tab of its type, taken from StaticData by data.id.
			currentSelectIndex = StaticData.Instance.achievementDictionary[data.id].type;
			optionTab.SetSelected(currentSelectIndex);
			StartCoroutine(achieveDetailListHandler(data.GetAchieveInfo().getType ));
			achieveDetailHandler(data);
		}

	}

	/// <summary>
	/// 是否有新成就的处理
	/// </summary>
	public void setHasNewHandler( UserAchievementData data ) {
		bool flag = false;
		foreach( UserAchievementData item in Profile.Instance.userAchievement) {
			if( item.isFinish == 1 && item.GetAchieveInfo().type == data.GetAchieveInfo().type && item.isRead == 0 ) {
				flag = true;
				break;
			}
		}
		if (flag) {
			return;
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		// The receive button sends the reward request, achieveTitle returns to the chain list, and
		// closeBN closes the modal.
		if (ReferenceEquals(go.gameObject, receiveBN.gameObject))
		{
			new RpcAchievementgetreward().GetRequest();
		}
		else if (ReferenceEquals(go.gameObject, achieveTitle.gameObject))
		{
			achievementList.gameObject.SetActive(true);
			achieveDetailList.gameObject.SetActive(false);
			achieveTitle.gameObject.SetActive(false);
			generList(currentSelectIndex);
		}else if( ReferenceEquals (go.gameObject,closeBN.gameObject) ) {
			UIManager.Close(this);
		}
	}

	protected override void Terminate()
	{
		// Clears the static instance so other code does not reach a closed panel.
		instance = null;
		if (receiveEffect && receiveEffect != null) {
			UnityEngine.Object.Destroy(receiveEffect);
			receiveEffect = null;
		}
		base.Terminate();
	}
}
