/*
 * Shows one owned hero in a modal popup with three tabs (card, attributes, skills) and handles
 * rank-up, star-up, experience items, skill-point buying and paging between heroes. The hero comes
 * from the static userprofile, which the opener sets before showing the popup; paging replaces it
 * with a neighbour from HeroInfoPanel.instance.ownhero. refresh redraws the shared header and
 * calls refreshDetail for the active tab. Every confirmation popup hides the 3D actor first, and
 * its callback shows it again. When seeHeroMode is set, refresh hides every action button and
 * Update skips the skill-point countdown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public class HeroInfoDescPopup : BaseHeroInfoDescPopup, IModal
{
	/// <summary>
	/// Set in Initialite and cleared at the end of Terminate, so other code can reach the open
	/// popup.
	/// </summary>
	public static HeroInfoDescPopup instance;
	/// <summary>
	/// The hero being shown; must be set before the popup opens because Initialite ends by calling
	/// refresh.
	/// </summary>
	public static UserHeroData userprofile;
	/// <summary>
	/// View-only mode. It is static and Terminate resets it, so each opening has to set it again.
	/// </summary>
	public static bool seeHeroMode;
	/// <summary>
	/// Active tab: 0 is card, 1 is info, 2 is skills; it indexes the tab list in TabClickHandler.
	/// </summary>
	public int currentSelectIndex;
	private HeroStarInfoData starinfo;
	/// <summary>
	/// Position of userprofile in HeroInfoPanel.instance.ownhero; the left and right buttons move
	/// it.
	/// </summary>
	private int pageIndex;
	/// <summary>
	/// Page index at the last Resources.UnloadUnusedAssets call.
	/// </summary>
	private int preunloadId;
	
	/// <summary>
	/// Cached userprofile.canRankup() result from refresh; it drives the rank-up particle and the
	/// rank-up button branch.
	/// </summary>
	private bool rankupequipall;
	private ParticlesControl effectRankup;
	private ParticlesControl effectStarup;
	/// <summary>
	/// Result list of checkStoreData, rebuilt on each call including the recursive ones.
	/// </summary>
	private List<UserStoreData> needStores;
	/// <summary>
	/// Running experience sum from checkStoreData; the caller resets it to 0 and passes it on to
	/// UsePropPopup.
	/// </summary>
	private int total;
	private UIScrollView scrollPanel;
	private UserData profile;

	/// <summary>
	/// Shows the card tab first and runs refresh last, when all labels and renderers are set.
	/// refresh reads HeroInfoPanel.instance.ownhero, so that panel must exist.
	/// </summary>
	protected override void  Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.NONE);
		instance = this;
		if (HeroInfoPanel.instance)
		{
			// Turns off the underlying panel's SpecActive while this popup is open; Terminate
			// turns it back on.
			HeroInfoPanel.instance.SpecActive=false;
		}
		setFont();
		
		equipGroup.CellRenderName = "HeroInfoequipRender";
		skillGroup.CellRenderName = "HeroSkillRender";
		skillIconShow.CellRenderName = "HeroSkillRender";
		buyPointBN.text = Localization.Get ("campaignBuyTime");
		swornTitle.text = Localization.Get("sworndescTitle");
		currentSelectIndex = 0;
		cardSpt.gameObject.SetActive(currentSelectIndex == 0);
		infoSpt.gameObject.SetActive(currentSelectIndex == 1);
		skillSpt.gameObject.SetActive (currentSelectIndex == 2);
		bottomBtns.onContentClick += TabClickHandler;
		scrollPanel = ObjectUtil.Find<UIScrollView> ("scrollPanel", infoSpt.transform);
		refresh();
	}

	/// <summary>
	/// Redraws whenever the popup regains focus, for example after UsePropPopup or HeroSoulPopup
	/// closes.
	/// </summary>
	protected override void OnFocusChanged (bool actived)
	{
		if (actived) {
			refresh();
		}
	}

	/// <summary>
	/// Undoes Initialite: destroys the particle and actor objects, removes the tab handler and
	/// re-enables and refreshes the hero panel. instance is cleared only after base.Terminate.
	/// </summary>
	protected override void Terminate()
	{
		seeHeroMode = false;
		if (effectRankup && effectRankup!=null) {
			GameObject.Destroy(effectRankup);
			effectRankup = null;
		}
		if (effectStarup && effectStarup!=null) {
			GameObject.Destroy(effectStarup);
			effectStarup = null;
		}
		if (heroActor && heroActor!=null) {
			GameObject.Destroy(heroActor);
			heroActor = null;
		}
		bottomBtns.onContentClick -= TabClickHandler;
		if (HeroInfoPanel.instance) {
			HeroInfoPanel.instance.SpecActive=true;
			HeroInfoPanel.instance.refresh();
		}
		Profile.Instance.refreshRightFlag (false, false);
		base.Terminate ();
		instance = null;
	}

	void setFont()
	{
		rankupBN.text = Localization.Get("herorankupbn");
		starupBN.text = Localization.Get("herolvupbn");
		btn1.SetText(Localization.Get("herodescbn1"));
		btn2.SetText(Localization.Get("herodescbn2"));
		btn3.SetText(Localization.Get("herodescbn3"));
		
		infoTxt1.text = Localization.Get("heroinfotip1");
		infoTxt2.text = Localization.Get("heroinfotip2");
		infoTxt3.text = "CV";
	}

	/// <summary>
	/// Per frame, while the skills tab is open, it shows the current skill points and, when below
	/// the maximum, a countdown to the next point.
	/// </summary>
	void Update()
	{
		if (seeHeroMode) {
			return;
		}
		if(currentSelectIndex == 2)
		{
			profile = Profile.Instance.user;
			int skillPoint = profile.GetCurSkillPoint();
			skillTxt.text = string.Format(Localization.Get("heroskilltxt"), skillPoint);
			string str = string.Empty;
			nullskillSpt.gameObject.SetActive(false);
			if(skillPoint < profile.skillPointMax)
			{
				// Seconds left in the current recovery cycle. For example, with a 300 s cycle and
				// 700 s since skillPointUgt: 700 % 300 = 100, so 300 - 100 = 200 s remain.
				int dis=UserDataBase.SKILLPOINT_RECOVERY_TIME-(TimeUtil.GetNowInt()-profile.skillPointUgt)%UserDataBase.SKILLPOINT_RECOVERY_TIME;
				str="[ffffff]("+TimeUtil.FormatTime(dis,1)+ ")";
				// At zero points, the empty-points panel with the timer replaces skillTxt;
				// otherwise the timer is appended to the point count.
				if(skillPoint<=0)
				{
					skillTxt2.text=string.Format(Localization.Get("heroskilltxt2"), str);
					if(!nullskillSpt.gameObject.activeSelf)
					{
						nullskillSpt.gameObject.SetActive(true);
					}
				}
				else
				{
					skillTxt.text=string.Format(Localization.Get("heroskilltxt"), Profile.Instance.user.GetCurSkillPoint()+str);
				}
				skillTxt.gameObject.SetActive(!nullskillSpt.gameObject.activeSelf);
			}
		}
	}

	/// <summary>
	/// Hides or shows the 3D hero model and moves the forward widget between the UIForward and UI
	/// layers, so popups opened on UIForward are not covered.
	/// </summary>
	public void setActorState(bool flag)
	{
		heroActor.gameObject.SetActive(flag);
		setEquipLayer(flag);
	}

	public void setEquipLayer(bool flag)
	{
		forward.gameObject.layer = LayerMask.NameToLayer(flag?"UIForward":"UI");
	}

	/// <summary>
	/// Redraws header, experience, soul and equipment data for userprofile, then the tab detail,
	/// then the action buttons for the current mode.
	/// </summary>
	public void refresh()
	{
		// Yields -1 if userprofile is not in the owned list, for example when viewing a hero in
		// seeHeroMode.
		pageIndex = HeroInfoPanel.instance.ownhero.IndexOf(userprofile);
		HeroInfoData info = userprofile.GetheroInfo();
		// The name text is compared so that the texture, voice and actor resources load only when
		// the shown hero changes, not on every refresh.
		if (nameTxt.text!=info.name)
		{
			nameTxt.text=nameTxt2.text=info.name+" ["+Global.COLORS_STR[userprofile.getRankColor()]+"]"+userprofile.getRankNumber()+"[-]";
			countryTxt.text=Localization.Get("herocountry"+info.country);
			countryIcon.spriteName=Global.HERO_COUNTRY[info.country];
			cardIcon.spriteName="category_"+info.category;
			heroActor.data=info.res;
			heroActor.voiceName=info.GetVoiceName(3);
			// Unloads unused assets only after the user has paged three or more heroes from the
			// last unload point. For example, with an unload at index 2, pages 3 and 4 skip it and
			// page 5 triggers it.
			if (Mathf.Abs(preunloadId - pageIndex) >= 3)
			{
				Resources.UnloadUnusedAssets();
				preunloadId = pageIndex;
			}
			heroImage.mainTexture = Util.GetIconTexture ("big_" + info.res);
		}
		lvTxt.text="Lv."+userprofile.level;
		powerTxt.text=string.Format(Localization.Get("heropowertip"), userprofile.battleNum);
		heroStar.Set(userprofile.star, userprofile.star);
		heroStar1.Set(userprofile.star, userprofile.star);
		
		
		int levelNum=CorpLevelInfoData.GetLevelExpHero(userprofile.level);
		expTxt.text=userprofile.exp+"/"+levelNum;
		Util.SetSliderBar(expBar, (float)userprofile.exp/levelNum);
		int color=userprofile.getRankColor();
		rankupBN.gameObject.SetActive(userprofile.rank<HeroRankInfoData.RANKMAX_NUM);
		heroCard.mainTexture=Util.GetAlphaIcon("kapai-"+color);
		rankSpt.color=Global.ELEM_COLORS[color];
		int ownnum = Profile.Instance.GetOwnNum(1, info.soul);
		
		// A null star record means the hero is at maximum star, so the bar is shown full and the
		// star-up buttons are hidden.
		starinfo = userprofile.getHeroStar(true);
		if (starinfo!=null)
		{
			soulnumTxt.text=ownnum+"/"+starinfo.soulUpNum;
			Util.SetSliderBar(soulBar, (float)ownnum/starinfo.soulUpNum);
			addSoulBN.gameObject.SetActive(true);
			starupBN.gameObject.SetActive(true);
		}
		else 
		{
			soulnumTxt.text=Localization.Get("herostarupfull");
			Util.SetSliderBar(soulBar, 1);
			addSoulBN.gameObject.SetActive(false);
			starupBN.gameObject.SetActive(false);
		}
		
		equipGroup.setData(userprofile.GetEquipsinfo());
		refreshDetail();

		if (!seeHeroMode) {
			skillFlag.gameObject.SetActive(userprofile.canSkillLvup());
			
			checkPage();
			rankupequipall=userprofile.canRankup();
			checkRankupParticle();
			
			checkStarupParticle();
		} 
		else 
		{
			// In view-only mode the soul bar uses the non-upgrade star record's soulNum instead of
			// soulUpNum.
			starinfo = userprofile.getHeroStar(false);
			soulnumTxt.text=ownnum+"/"+starinfo.soulNum;
			Util.SetSliderBar(soulBar, (float)ownnum/starinfo.soulNum);

			skillFlag.gameObject.SetActive(false);
			leftBN.gameObject.SetActive(false);
			rightBN.gameObject.SetActive(false);
			rankupBN.gameObject.SetActive(false);
			starupBN.gameObject.SetActive(false);
			addSoulBN.gameObject.SetActive(false);
			starupBN.gameObject.SetActive(false);
			addExpBN.gameObject.SetActive(false);
			skillTxt.text=Localization.Get("seeheroPoptip1");
			nullskillSpt.gameObject.SetActive(false);
		}
		// The newbie guide step runs only when no guide is active and not in view-only mode.
		if (!(Profile.Instance.userExtend.isInGuide() || seeHeroMode))
		{
			Profile.Instance.PlayNewbieGuide(3501);
		}
	}

	private void checkStarupParticle()
	{
		effectStarup = Function.ParticleshowAlways ("UI_wujiangjinjie_anniu", starupBN.gameObject, effectStarup, userprofile.canStarup ());
	}

	private void checkRankupParticle()
	{
		effectRankup=Function.ParticleshowAlways("UI_wujiangjinhua_anniu", rankupBN.gameObject, effectRankup, rankupequipall);
	}

	/// <summary>
	/// Rebuilds only the content of the selected tab and syncs the bottom tab highlight to
	/// currentSelectIndex.
	/// </summary>
	public void refreshDetail()
	{
		bottomBtns.SetSelected(currentSelectIndex);
		HeroInfoData info = userprofile.GetheroInfo();
		HeroStarInfoData starattr = userprofile.getHeroStar(false);
		if (currentSelectIndex == 1) {
			string heroAttr = string.Empty;
			
			// The five growth lines are the hero's per-level step multiplied by the current star's
			// addition factor.
			heroAttr+=string.Format(Localization.Get("heroinfostep"+0), numOut(info.hpStep*starattr.hpAddition))+ "\n";
			heroAttr+=string.Format(Localization.Get("heroinfostep"+1), numOut(info.dmgStep*starattr.dmgAddition))+ "\n";
			heroAttr+=string.Format(Localization.Get("heroinfostep"+2), numOut(info.armorStep*starattr.armorAddition))+ "\n";
			heroAttr+=string.Format(Localization.Get("heroinfostep"+3), numOut(info.powerStep*starattr.powerAddition))+ "\n";
			heroAttr+=string.Format(Localization.Get("heroinfostep"+4), numOut(info.mrStep*starattr.mrAddition))+ "\n";
			
			string allattr = string.Empty;
			string add = "\n";
			// Each attribute shows its base value plus a bonus in another colour, but only when
			// the bonus is above 0. Index 10 is scaled by 1000 in both places.
			for(int i = 0; i < UserHeroData.ATTR_NUM; i++)
			{
				if((float)userprofile.otherattr[i] > 0)
				{
					if( i == 10)
					{
						add = "   [1AC7CE](+" + numOut((float)userprofile.otherattr[i]*1000) + ")[-]\n";
					}
					else
					{
						add = "   [1AC7CE](+" + numOut((float)userprofile.otherattr[i]) + ")[-]\n";
					}
				}
				else
				{
					add = "\n";
				}
				if( i == 10)
				{
					allattr+="[ffa500]" + Localization.Get("property" + i) + ":[-] " + numOut((float)userprofile.baseattr[i]*1000) + add;
				}
				else
				{
					allattr+="[ffa500]" + Localization.Get("property" + i) + ":[-] " + numOut((float)userprofile.baseattr[i]) + add;
				}
			}
			propertyTxt.text = "[66FF33]" + heroAttr + "[-]\n" + allattr;
			descInfoTxt.text = info.desc1 + "\n\n[FDAC58]" + info.desc2;
			UserSwornData udata = userprofile.getSwornInfo();
			swornSpt.gameObject.SetActive(udata!=null);
			if(udata!=null)
			{
				swornTxt.text = generSwornTips(udata.position1) + "\n" + generSwornTips(udata.position2) + "\n" + generSwornTips(udata.position3);
			}
			// The voice-actor section is shown only when a name exists. positionChange then stacks
			// the visible sections below the attribute text.
			cvSpt.gameObject.SetActive(info.voiceActor!=string.Empty);
			if(info.voiceActor!=string.Empty)
			{
				cvTxt.text=info.voiceActor+"";
			}
			List<Transform> list=new List<Transform>(){swornSpt, cvSpt};
			List<UIWidget> txtlist=new List<UIWidget>(){swornTxt ,cvTxt};
			positionChange(list, txtlist);
			scrollPanel.ResetPosition();
		} 
		else if(currentSelectIndex == 2)
		{
			skillGroup.hideNullItem = true;
			skillGroup.setData((userprofile.getSkills()));
		}
		else if(currentSelectIndex == 0)
		{
			skillIconShow.setData((userprofile.getSkills()));
		}
	}
	/// <summary>
	/// Places each active section 30 units below the previous section's text, skipping hidden ones.
	/// For example, with the attribute text at y = -100 and height 400, the sworn section goes to
	/// -530; if sworn is hidden, the CV section takes that place.
	/// </summary>
	void positionChange(List<Transform> list, List<UIWidget> txtlist)
	{
		Transform curBg = propertyTxt.transform;
		UIWidget curTxt = propertyTxt;
		for(int i = 0; i < list.Count; i++ )
		{
			Transform temp=list[i];
			if( temp.gameObject.activeSelf)
			{
				Function.SetLocalPostionY(temp, curBg.transform.localPosition.y + (- curTxt.height - 30));
				curBg = temp;
				curTxt = txtlist[i];
			}
		}
	}

	/// <summary>
	/// Builds one sworn-partner line: a filled marker and the owned hero's star and rank when the
	/// partner is owned, otherwise a hollow marker and the values for -1, -1.
	/// </summary>
	private string generSwornTips(int heroid)
	{
		string desc = string.Empty;
		HeroInfoData hinfo = StaticData.Instance.heroDictionary[heroid];
		UserHeroData hdata = Profile.Instance.getHeroDataById(heroid);
		if(hdata != null)
		{
			desc = "◆"+Localization.Get("swornDesc1") + " [76EE00]" + hinfo.yuanName
				+ "[-]\n[FFf363]" + string.Format(Localization.Get("sworndescshow"),hinfo.name,UserHeroData.getAttrName(hinfo.GetSwornattrInfo(hdata.star, hdata.rank))) + "[-]";
		}
		else
		{
			desc = "◇"+Localization.Get("swornDesc2") + " [FF0000]" + hinfo.yuanName
				+ "[-]\n[dadada]" + string.Format(Localization.Get("sworndescshow"),hinfo.name,UserHeroData.getAttrName(hinfo.GetSwornattrInfo(-1, -1))) + "[-]";
		}
		return desc;
	}

	string numOut(float parameter)
	{
		return Function.numOut (parameter);
	}
	
	/// <summary>
	/// Slides the old tab 400 units right and the new tab in from the right, both over 0.3 s. The
	/// old tab is deactivated by a one-shot callback when its tween ends.
	/// </summary>
	public void TabClickHandler(UIGroup content, GameObject gameObj){
		base.ButtonClickHandler (gameObj);
		if (currentSelectIndex != content.selectIndex) {
			List<GameObject> tabList = new List<GameObject>(){cardSpt.gameObject, infoSpt.gameObject, skillSpt.gameObject };
			GameObject lastObj = tabList[currentSelectIndex];
			GameObject newObj = tabList[(int)content.selectIndex];
			
			lastObj.SetActive(true);
			newObj.SetActive(true);
			
			TweenPosition tpr = UITweener.Begin<TweenPosition>(lastObj,0.3f);
			Vector3 pos = new Vector3(0, 0, 0);
			tpr.from = pos;
			tpr.to = pos + Vector3.right * 400;
			tpr.PlayForward();
			
			// The skill icons hide while the card tab slides; they are reshown and refilled only
			// when the card tab is the destination.
			if (currentSelectIndex == 0) {
				skillIconShow.gameObject.SetActive(false);
			}
			EventDelegate.Add(tpr.onFinished,()=>{
				lastObj.SetActive(false);
				if (content.selectIndex == 0) {
					skillIconShow.gameObject.SetActive(true);
					skillIconShow.setData((userprofile.getSkills()));
				}
			}, true);
			
			TweenPosition tpn = UITweener.Begin<TweenPosition>(newObj,0.3f);
			tpn.from = pos + Vector3.right * 400;
			tpn.to = pos;
			tpn.PlayForward();
		}
		
		// Runs even when the same tab is clicked again, so the selected tab is always redrawn.
		currentSelectIndex = content.selectIndex;
		refreshDetail();
	}
	
	override protected void ButtonClickHandler (GameObject go){
		base.ButtonClickHandler(go);
		if (go == closeBtn.gameObject)
		{
			UIManager.Close(this);
		}
		else if(go == starupBN.gameObject)
		{
			int ownnum = Profile.Instance.GetOwnNum(1, userprofile.GetheroInfo().soul);
			// Star-up needs enough soul items and enough currency. The price is checked again in
			// starupAction after the user confirms.
			if (ownnum >= starinfo.soulUpNum)
			{
				if (Profile.Instance.CheckPrice(102, 0, starinfo.price, true))
				{
					PopUpUI ui=UIManager.Open<PopUpUI>();
					ui.SetPopUI(2,string.Format(Localization.Get("herostarupask"), starinfo.price), null, null, starupAction);
					ui.gameObject.layer=LayerMask.NameToLayer("UIForward");
					setActorState(false);
				}
			}
			else
			{
				DelayPlaySound.playSoundNow(18);
				UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("herostarnull"));
			}
		}
		else if(go == rankupBN.gameObject)
		{
			if (rankupequipall)
			{
				// The confirm text depends on whether any equipped item has a level above 0.
				List<UserEquipData> userequips = userprofile.GetEquipsAll();
				bool flag = false;
				foreach (UserEquipData temp in userequips)
				{
					if (temp.level > 0)
					{
						flag = true;
						break;
					}
				}
				PopUpUI ui=UIManager.Open<PopUpUI>();
				ui.SetPopUI(2,string.Format(Localization.Get(flag?"herorankask":"herorankask2"), userprofile.GetheroInfo().name), null, null, rankupAction);
				ui.gameObject.layer=LayerMask.NameToLayer("UIForward");
				setActorState(false);
			}
			else
			{
				DelayPlaySound.playSoundNow(18);
				UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("heroranknull"));
			}
		}
		else if(go == addSoulBN.gameObject)
		{
			HeroSoulPopup.star = userprofile.star + 1;
			HeroSoulPopup.heroId = userprofile.id;
			UIManager.Open<HeroSoulPopup>();
		}
		else if(go == addExpBN.gameObject)
		{
			// Experience items can't raise a hero past the player's level.
			if (userprofile.level >= Profile.Instance.user.level)
			{
				DelayPlaySound.playSoundNow(18);
				UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("packageItemUsePopTip3"));
				return;
			}
			
			total = 0;
			// Asks for chests worth at least the experience missing to reach the next level.
			List<UserStoreData> tempo=checkStoreData(CorpLevelInfoData.GetLevelExpHero(userprofile.level) - userprofile.exp);
			if(tempo==null || tempo.Count==0)
			{
				DelayPlaySound.playSoundNow(18);
				UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("packageItemUsePopTip2"));
				return;			
			}
			UIManager.Open<UsePropPopup>().refresh(tempo, userprofile, total);
		}
		else if (go == leftBN.gameObject)
		{
			pageIndex--;
			checkPage(true);
		}
		else if (go == rightBN.gameObject)
		{
			pageIndex++;
			checkPage(true);
		}
		else if(go == buyPointBN.gameObject)
		{
			buySkillPoint();
		}
	}

	/// <summary>
	/// Picks type-8 store items in CompareFunc3 order and adds up units until the sum reaches
	/// value. The first call uses n = num = 0. A hit makes a second call with n = chest index and
	/// num = units taken, which rebuilds needStores from full stacks before n and num from chest n.
	/// For example, with value 250, A (100 each, 2 units) and B (50 each, 3 units), the sum reaches
	/// 250 at B's first unit, giving [A×2, B×1] and total 250.
	/// </summary>
	private List<UserStoreData> checkStoreData(int value,int n=0,int num=0)
	{
		List<UserStoreData> userStore = Profile.Instance.userStore;
		List<UserStoreData> chestStore = userStore.FindAll(item => item.getItemInfo().type == 8);
		needStores=new List<UserStoreData>();
		if(chestStore==null || chestStore.Count<=0) return null;
		chestStore.Sort (UserStoreData.CompareFunc3);
		for (int i=0;i<chestStore.Count;i++)
		{
			int res=0;
			UserStoreData store=chestStore[i];
			res=StaticData.Instance.getChestListAwards(store.id)[0].GetNumber();
			UserStoreData temp=new UserStoreData();
			if(n!=0 || num!=0)
			{
				// Second-pass mode: copies stacks up to index n and stops after it.
				if(i>n) return needStores;
				temp.id=store.id;
				temp.num=i!=n?store.num:num;
				needStores.Add(temp);
			}
			else
			{
				for (int j=0;j<store.num;j++)
				{
					total+=res;
					if(total>=value)
					{
						checkStoreData(0, i, j+1);
						return needStores;
					}
					else if(i+1==chestStore.Count)
					{
						checkStoreData(0, i, store.num);
					}
				}
			}
		}
		return needStores;	
	}

	/// <summary>
	/// Shows the left and right buttons only when a neighbour exists. With change set, it moves
	/// userprofile to the new index after a bounds check and redraws.
	/// </summary>
	private void checkPage(bool change=false)
	{
		leftBN.gameObject.SetActive(pageIndex > 0 );
		rightBN.gameObject.SetActive(pageIndex + 1 < HeroInfoPanel.instance.ownhero.Count);
		if (change)
		{
			if(pageIndex >= 0 && pageIndex < HeroInfoPanel.instance.ownhero.Count)
			{
				userprofile =  HeroInfoPanel.instance.ownhero.GetRange(pageIndex, 1)[0];
				refresh();
			}
		}
	}

	#region 突破
	/// <summary>
	/// The actor is restored whether or not the user confirmed.
	/// </summary>
	private void rankupAction(GameObject go, bool confirm)
	{
		if (confirm)
		{
			DelayPlaySound.playSoundNow (16);
			RankupEffect ();
		}
		setActorState(true);
	}
	
	/// <summary>
	/// Locks the UI and flies each equipment icon to tarPos, each delayed 0.1 s more than the
	/// previous one; RankupAnimDel runs as each flight lands.
	/// </summary>
	private void RankupEffect()
	{
		UIManager.Lock ();
		for (int i = 0; i < equipGroup.items.Count; i ++) {
			GameObject go = equipGroup.items[i];
			StartCoroutine (
				FlyUtils.PlayFlyIcon (go, tarPos.gameObject, instance.depth, Vector3.one, (i + 1) * 0.1f,
				                      RankupAnimDel, go)
				);
		}
	}
	#endregion
	public void buySkillPoint()
	{
		VipInfoData vipInfo = Profile.Instance.user.getVip ();
		// The number of purchases is capped by the VIP level's pointBuy value.
		if (Profile.Instance.userExtend.skillPointPayTimes >= vipInfo.pointBuy)
		{
			UIManager.Open <PopTipUI>().SetPopUI(Localization.Get("herobuyskillnull"));
			return;
		}
		setActorState(false);
		PopUpUI ui=UIManager.Open<PopUpUI>();
		ui.SetPopUI(2,string.Format(Localization.Get("herobuyskillask"), UserExtendData.BUYSKILL_COST, UserExtendData.BUYSKILL_NUM, Profile.Instance.userExtend.skillPointPayTimes), null, null, buySkillPointAction);
		ui.gameObject.layer=LayerMask.NameToLayer("UIForward");
	}
	
	private void buySkillPointAction(GameObject go, bool confirm)
	{
		if (confirm && Profile.Instance.CheckPrice(101, 0, UserExtendData.BUYSKILL_COST, true))
		{
			new RpcUserbuyskillpoint().GetRequest();
		}
		setActorState(true);
	}

	private void RankupAnimDel(object data)
	{
		// Hides the landed icon. The rank-up request is sent only from the renderer whose name
		// contains "5".
		HeroInfoequipRender equipRender = (data as GameObject).GetComponent<HeroInfoequipRender> ();
		equipRender.equipIcon.gameObject.SetActive(false);
		if (equipRender.name.IndexOf ("5") != -1) {
			new RpcHerouprank(userprofile).GetRequest();
		}
	}
	
	#region 升星
	private void starupAction(GameObject go, bool confirm)
	{
		if (confirm && Profile.Instance.CheckPrice(102, 0, starinfo.price, true))
		{
			DelayPlaySound.playSoundNow (16);
			StartCoroutine(starupHandler());
		}
		setActorState(true);
	}

	/// <summary>
	/// Captures the attribute array before refresh so the running tips can be built from it, then
	/// plays the win animation and particle.
	/// </summary>
	public void levelUpHandler(){
		ObscuredFloat[] preattr = userprofile.allattr;
		RunningTipMgr.showFrom (userprofile.generRunAttrTip (preattr), heroActor.gameObject, 1);
		ParticlesControl particle = Function.showParticle("UI_wujiangjinhua", addExpBN.gameObject, 1);
		heroActor.PlayAnim("win");
		particle.Play(2.0f,true);
		refresh ();
		
	}
	/// <summary>
	/// Locks the UI and waits for the star-up request to finish before showing the attribute tips,
	/// effect and redraw. preattr is read before the request so generRunAttrTip receives the
	/// earlier array.
	/// </summary>
	private IEnumerator starupHandler()
	{
		UIManager.Lock();
		ObscuredFloat[] preattr = userprofile.allattr;
		yield return StartCoroutine(new RpcHeroupstar(userprofile, starinfo).execute());
		RunningTipMgr.showFrom (userprofile.generRunAttrTip(preattr), heroActor.gameObject, 1);
		ParticlesControl effectHero = Function.showParticle ("UI_wujiangjinhua", addExpBN.gameObject, 1);
		heroActor.PlayAnim("win");
		effectHero.Play(2.0f,true);
		refresh();
	}
	#endregion
	/// <summary>
	/// Shows running tips over the actor. The particle plays only when iseffect is true; the win
	/// animation always plays.
	/// </summary>
	public void showAddEffect(List<string> tips,bool iseffect=true){
		RunningTipMgr.showFrom (tips, heroActor.gameObject, 1);
		if (iseffect) { 
			ParticlesControl particle = Function.showParticle ("UI_effectHero", heroActor.model, 15);
			heroActor.PlayAnim("win");
			particle.Play(1.5f,true);
		} else {
			heroActor.PlayAnim("win");
		}
	}
}
