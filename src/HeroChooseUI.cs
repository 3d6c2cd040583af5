/*
 * Runs the screen for picking up to five heroes into a formation of a given type. SetPopUI stores
 * the type, callback and challenge info, and builds changeFormation as an editable copy of the
 * saved formation. It then fills the upper list of HeroChooseRender cells, filtered by tab, and
 * the lower row of HeroChooseIcon cells from changeFormation. Those cells reach back through the
 * static instance to add or remove heroes. Confirming saves changeFormation through
 * RpcHerosetformation only when it differs from oldformation, then closes and calls OnChoose. A
 * guide mode blocks tabs, removals and buttons until three heroes are chosen.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;

using Object = UnityEngine.Object;

public class HeroChooseUI : BaseHeroChooseUI, IModal 
{
	/// <summary>
	/// confirm is true when the screen closes through the fight or ok button, and false through the
	/// close button.
	/// </summary>
	public delegate void ChooseDelegate(GameObject go,List<UserHeroData> heros,bool confirm=true);
	
	public ChooseDelegate OnChoose;

	private List<UserHeroData> heros;

	public UIEventListener hero1Listener;
	public UIEventListener hero2Listener;
	public UIEventListener hero3Listener;
	public UIEventListener hero4Listener;
	public UIEventListener hero5Listener;
	
	
	private int selectIndex;
	public int formationType = 0;
	public UserFormationData oldformation; 

	/// <summary>
	/// Set in Initialite and cleared in Terminate; the list cells read it, so it is only usable
	/// while this screen is open.
	/// </summary>
	public static HeroChooseUI instance;

	// 基本情报
	private ChallengeInfoData  challengeInfo;
	/// <summary>
	/// Working copy changed by clicks, while oldformation keeps the saved state for the comparison
	/// on confirm.
	/// </summary>
	public UserFormationData changeFormation;

	
	private UISprite talentIcon;
	private UISprite summonskillIcon;

	public bool isGuide;
	
	protected override void  Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.NONE);
		instance = this;

		guideTip.gameObject.SetActive(false);
		list.CellRenderName = "HeroChooseRender";
		heroList.CellRenderName = "HeroChooseIcon";

		okBN.text = Localization.Get("okBN");
		guideTipTxt2.text = Localization.Get("heroChooseUIGuideTip1");
		tab0.SetText(Localization.Get("heroAll"));
		tab1.SetText(Localization.Get("herotype1"));
		tab2.SetText(Localization.Get("herotype2"));
		tab3.SetText(Localization.Get("herotype3"));
		tab4.SetText(Localization.Get("heroChooseMercenary"));
		battleTitle.text = string.Format(Localization.Get("heropowertip"),string.Empty);
		talentIcon = ObjectUtil.Find<UISprite>("talentIcon", talentBN.transform);
		summonskillIcon = ObjectUtil.Find<UISprite>("summonskillIcon", summonBN.transform);
		tab4.gameObject.SetActive(false);
		options.onContentClick += TabClickHandler;
		options.SetSelected(selectIndex);
		// heros refers to the profile's own list, so the in-place sort also reorders
		// Profile.Instance.userHero.
		heros = Profile.Instance.userHero;
		heros.Sort(UserHeroData.CompareFunc);
		StartCoroutine(playNewbie());
	}

	IEnumerator playNewbie()
	{
		yield return new WaitForSeconds(0.5f);
		// Guide 3011 plays half a second after opening, for users at level 15 or above whose
		// newstep is not 3102.
		if(Profile.Instance.user.level>= 15  &&  Profile.Instance.userExtend.newstep!=3102)
		{
			Profile.Instance.PlayNewbieGuide(3011);
		}
	}

	/// <summary>
	/// Must be called after opening, because refreshTypeShow creates changeFormation, which every
	/// later refresh reads.
	/// </summary>
	public void SetPopUI(int formationTypedata, ChooseDelegate chooseCallback = null,ChallengeInfoData challengeInfo = null)
	{
		formationType = formationTypedata;
		OnChoose = chooseCallback;
		this.challengeInfo = challengeInfo;
		refreshTypeShow();
		refresh();
	}

	public void TabClickHandler(UIGroup content,GameObject gameObj)
	{
		if(isGuide) return;
		// Clicking the tab that is already selected does nothing.
		if(selectIndex == options.selectIndex) return;

		selectIndex = options.selectIndex;

		refreshTab();
	}

	
	private void refreshTab()
	{
		list.setData(heros.FindAll(h => {
			// Tabs 0 and 4 show all heroes. Tabs 1 to 3 keep heroes whose type equals the tab
			// index, so tab 2 keeps type 2.
			return selectIndex != 0 && selectIndex != 4 ? h.GetheroInfo().type == selectIndex:true;
		}), true);
	}

	public void refreshTalent()
	{
		talentBN.gameObject.SetActive(Profile.Instance.user.level >= Profile.Instance.getFuncOpenLevel(Global.FUNCTYPE_TALENT));
		if(talentBN.gameObject.activeSelf)
		{
			if(Profile.Instance.userTalentPage.Count>0)
			{
				// A page id of 0 or less is set to 1, and the page is read at index id - 1, so id
				// 1 maps to the first entry.
				if(changeFormation.talentPageId <= 0)
				{
					changeFormation.talentPageId = 1;
				}
				UserTalentPageData userTalentPage = Profile.Instance.userTalentPage[changeFormation.talentPageId - 1];
				talentBN.text = userTalentPage.getName();//天赋类型名称
				talentIcon.spriteName = userTalentPage.getIcon(); //天赋图标
			}
		}
	}
	public void refreshSummon()
	{
		summonBN.gameObject.SetActive(Profile.Instance.user.level >= Profile.Instance.getFuncOpenLevel(Global.FUNCTYPE_SUMMON));
		if(summonBN.gameObject.activeSelf)
		{
			// With no default set, the first summoner skill in dictionary order whose openLevel
			// the user has reached becomes the default. If none qualifies, the value stays 0 and
			// the button shows the choosesummonskillnull text.
			if(Profile.Instance.user.summonerSkillDefault == 0) 
			{
				foreach(var info in StaticData.Instance.summonerSkillDicitonry.Values)
				{
					if(Profile.Instance.user.level >= info.openLevel)
					{
						Profile.Instance.user.summonerSkillDefault = info.id;
						break;
					}
				}
			}
			SkillInfoData skillInfo;
			if(Profile.Instance.user.summonerSkillDefault != 0 && StaticData.Instance.skillDictionnary.TryGetValue(Profile.Instance.user.summonerSkillDefault, out skillInfo))
			{
				summonskillIcon.gameObject.SetActive(true);
				summonBN.text = skillInfo.name;
				summonskillIcon.spriteName = skillInfo.icon;
			}
			else
			{
				summonskillIcon.gameObject.SetActive(false);
				summonBN.text = Localization.Get("choosesummonskillnull");
			}
		}
	}

	private void refreshTypeShow()
	{
		okBN.gameObject.SetActive(false);
		if(formationType == UserFormationDataBase.TYPE_HUARONGDAO)
		{
			tipTxt.text = string.Empty;
		}
		else if(formationType == UserFormationDataBase.TYPE_COLOSSEUM_DEFEND || formationType == UserFormationDataBase.TYPE_GVG_DEFEND)
		{
			okBN.gameObject.SetActive(true);
			fightBtn.gameObject.SetActive(false);
		}
		else if( formationType == UserFormationDataBase.TYPE_TRAINING_1 || formationType == UserFormationDataBase.TYPE_TRAINING_2 || formationType == UserFormationDataBase.TYPE_TRAINING_3)
		{
			// Training types narrow heros to country 0 plus one country picked by chapterId: 101
			// gives 1, 102 gives 2, and any other id gives 3. This needs a non-null challengeInfo
			// and every hero id present in heroDictionary.
			heros = heros.FindAll( rec => 
			{
				HeroInfoData hero = StaticData.Instance.heroDictionary[rec.id];
				if(challengeInfo.chapterId == 101 )
				{
					return hero.country == 0 || hero.country == 1;
				}
				else if(challengeInfo.chapterId == 102 )
				{
					return hero.country == 0 || hero.country == 2;
				}
				else
				{
					return hero.country == 0 || hero.country == 3;
				}
			});
		}
		else if(formationType == UserFormationDataBase.TYPE_MINE)
		{
			// Mine formations keep only heroes of level 35 or more.
			heros = heros.FindAll( hero => hero.level>= 35 );
		}
		
		oldformation = Profile.Instance.GetFormationByType(formationType);
		
		changeFormation = new UserFormationData();
		changeFormation.type = formationType;
		// Mine formations start empty and other types copy the saved heroes; every type keeps the
		// saved talent page.
		if(changeFormation.type != UserFormationDataBase.TYPE_MINE)
		{
			changeFormation.setGrids(oldformation.Getheros);
		}
		changeFormation.talentPageId = oldformation.talentPageId;
	}

	public void refreshDown()
	{
		heroList.setData(changeFormation.Getheros);
		int battleNumTemp = 0;
		// The shown power is the sum of battleNum over the chosen heroes, so heroes with 1200 and
		// 800 show 2000.
		foreach (var item in changeFormation.Getheros) 
		{
			battleNumTemp += item.battleNum;
		}
		battleNum.text = battleNumTemp.ToString();
	}
	
	private void refresh()
	{
		refreshTab();
		refreshTalent();
		refreshSummon();
		refreshDown();
		if(Profile.Instance.userExtend.isInGuide())
		{
			StartCoroutine(PlayGuide());
		}
	}

	private void showeffect()
	{
		foreach (GameObject item in heroList.items) 
		{
			HeroChooseIcon heroIcon = item.GetComponent<HeroChooseIcon>();
			// Only unlocked slots play the particle, marking where heroes can still go.
			if(!heroIcon.lockSpt.gameObject.activeSelf)
			{
				ParticlesControl control = Function.showParticle("UI_zhandoushangzhenwujiang", heroIcon.showbg.gameObject,1, "UI");
				control.Play(3, true);
			}
		}
	}
	
	public void UpContentClick(GameObject target,UserHeroData hero)
	{
		int heroNum = changeFormation.Getheros.Count;
		// Five is the fixed cap; the next check applies the user's own limit from getFormationNum.
		if( heroNum>=5)
		{
			DelayPlaySound.playSoundNow(18);
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("herochoosefulltip"));
			showeffect();
			return;
		}
		if(heroNum >= Profile.Instance.user.getFormationNum())
		{
			DelayPlaySound.playSoundNow(18);
			UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("heroChooseLimit"),Profile.Instance.user.getFormationNum()));
			
			//特效播放
			showeffect();

			return;
		}
		// Input stays locked until upToDownComplete runs after the fly animation, so no second
		// click can change the formation mid-flight.
		UIManager.Lock();
		changeFormation.autoSetGrid(hero);
		// The hero's position in Getheros is used as the index of its slot in heroList.items, so
		// the two must stay in the same order.
		int index = changeFormation.Getheros.IndexOf(hero);

		HeroChooseIcon heroIcon = heroList.items[index].GetComponent<HeroChooseIcon>();
		ParticlesControl control = Function.showParticle("UI_zhandoushangzhenwujiang", heroIcon.showbg.gameObject, 1, "UI");
		control.Play(3, true);

		voiceName = hero.GetheroInfo().GetVoiceName(1);
		CoroutineUtil.Instance.StartCoroutine( FlyUtils.PlayFlyIcon(target, heroList.items[index].gameObject, depth, Vector3.one, 0.3f,upToDownComplete, null));
		// Reassigning data makes the list cell redraw, which turns on its chosen mark.
		target.GetComponent<HeroChooseRender>().data = hero;

		if(isGuide)
		{
			CheckNextGuide(changeFormation.Getheros.Count);
		}
	}

	public bool CheckNextGuide(int num)
	{
		// Three chosen heroes end guide mode and start guide step 1210 after half a second.
		if(num >= 3)
		{
			isGuide = false;
			StartCoroutine(GuideManager.PlayGuideStepWait(1210, 0.5f));
			return true;
		}
		return false;
	}

	/// <summary>
	/// Set before the flight starts and read when the icon lands.
	/// </summary>
	string voiceName;
	private void upToDownComplete(object data)
	{
		DelayPlaySound.playSoundNow(voiceName, true);
		refreshDown();
		UIManager.Unlock();
	}

	public void DownContentClick(UserHeroData pro)
	{
		if(isGuide) return;
		changeFormation.removeHeroId(pro);
		// The list cell for the removed hero is redrawn so its chosen mark clears. If no cell
		// shows that hero, only the lower row updates.
		GameObject obj = list.getItem(pro);
		if(obj != null)
		{
			obj.GetComponent<HeroChooseRender>().data = pro;
		}
		refreshDown();
	}

	protected override void ButtonClickHandler (GameObject go)
	{
		if(isGuide) return;
		base.ButtonClickHandler (go);
		if(go == fightBtn.gameObject)
		{
			confirmChoose();
		}
		else if (go == closeBN.gameObject)
		{
			closeAndReturn(false);
		}
		else if (go == okBN.gameObject)
		{
			confirmChoose();
		}
		else if(go == talentBN.gameObject)
		{
			UIManager.Open<TalentChoosePop>();	
		}
		else if(go == summonBN.gameObject)
		{
			UIManager.Open<SummonSkillUI>();
		}
	}

	private void confirmChoose()
	{
		if(changeFormation.Getheros.Count<=0)
		{
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("heroChooseFightTipnull"));
		}
		else 
		{
			StartCoroutine( startSave());
		}
	}
	
	IEnumerator startSave( )
	{
		// An unchanged selection closes without a server call.
		if(oldformation.SelectedSame(changeFormation))
		{
			closeAndReturn(true);
			yield break;
		}
		else
		{
			// Waits for the save request to finish before closing.
			yield return StartCoroutine(new RpcHerosetformation(changeFormation).execute());
			closeAndReturn(true);
		}
	}

	private void closeAndReturn(bool confirm)
	{
		// OnChoose receives heros, which is the possibly filtered candidate list, together with
		// the confirm flag.
		UIManager.Close(this);
		if(OnChoose!=null)
			OnChoose(gameObject,heros,confirm);
	}
	
	IEnumerator PlayGuide()
	{
		// The UI camera is switched off for 0.2 seconds before the guide checks run.
		UIManager.ToggleUICamera(false);
		yield return new WaitForSeconds(0.2f);
		UIManager.ToggleUICamera(true);
		if(Profile.Instance.userExtend.isInGuide()) 
		{
			// With three or more heroes already chosen the guide moves on; otherwise guide mode
			// and its tip turn on.
			bool isFull = CheckNextGuide(changeFormation.Getheros.Count);
			if(!isFull)
			{
				isGuide = true;
				guideTip.gameObject.SetActive(true);
			}
		}
	}
	
	protected override void  Terminate ()
	{
		instance = null;
		// Shows WorldBossUI's hero actor again whenever that screen exists.
		if(WorldBossUI.instance != null) { WorldBossUI.instance.heroActor.gameObject.SetActive(true); }
		base.Terminate ();
	}
}
