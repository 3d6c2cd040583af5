/*
 * Runs the panel that binds runes to a hero's three slots. Initialite picks the hero, loads the
 * rune list through RpcRuneinfo if it is missing, then calls refreshHero. refresh builds the
 * sorted rune list and three slot entries, which unlock at levels 20, 30 and 50. Clicking a rune
 * binds it to the selected slot after several checks. Clicking an occupied slot a second time, or
 * pressing offBn, unbinds it. Each bind request is preceded by UIManager.Lock.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class RuneUI : BaseRuneUI,IPushPanel {
	public static RuneUI Instance = null;
	private List<HeroRunePositonData> heroRuneData;
	
	/// <summary>
	/// Scratch values written by getRuneID on every call.
	/// </summary>
	private int runeID, id;
	
	public UserHeroData currentHero;
	
	/// <summary>
	/// Previously selected slot, used by TabClickHandler to detect a second click on the same slot.
	/// </summary>
	private int currentIndex;
	
	public UITooltip toolTip;
	
	
	protected override void Initialite(){
		Instance = this;
		base.Initialite();
		
		list.onContentClick += OnContentClick;
		heroRuneGroup.onContentClick += TabClickHandler;
		
		Transform t = this.transform;
		
		toolTip = ObjectUtil.Find<UITooltip>("content/Tooltip", t);
		
		// When the profile reports newbie id 3205, no hero is preselected; otherwise the first
		// hero is.
		if(Profile.Instance.userExtend.isHavedNewbieId("3205"))currentHero = null;
		else currentHero = Profile.Instance.userHero[0];
		
		setFont();
		
		// getRuneID walks userRuneList, so it must be loaded before refreshHero runs.
		if(Profile.Instance.userRuneList == null){
			StartCoroutine(Begin());
		}else{
			refreshHero();
		}
	}
	
	private void setFont(){
		titleText.text = Localization.Get("runeTitle1");
		offBn.text = Localization.Get("runeoffBn");
		smeltBn.text = Localization.Get("runesmeltBn");
		list.CellRenderName = "RuneRender";
	}
	
	IEnumerator Begin(){
		yield return StartCoroutine(new RpcRuneinfo().execute());
		refreshHero();
	}
	
	public void refresh(){
		List<UserStoreData> storeAll = Profile.Instance.userStore.FindAll(delegate(UserStoreData item) { return item.GetSubType() == 5; });
		// CompareFunc puts higher quality first, then higher id: quality 3 id 10, quality 3 id 7,
		// quality 2 id 12.
		storeAll.Sort(CompareFunc);
		list.setData(storeAll,true);
		list.callBack = PlayNewbieGuide;
		
		heroRuneData = new List<HeroRunePositonData>();
		// Positions run 1 to 3; with no hero each entry keeps only its position and default
		// values.
		for(int i = 1;i <= 3;i ++){
			HeroRunePositonData data = new HeroRunePositonData();
			data.position = i;
			if(currentHero != null){
				switch(i){
				case 1:
					// A level 25 hero has slot 1 open and slots 2 and 3 locked.
					data.isLock = currentHero.level >= 20 ? false : true;
					data.runeid = getRuneID(currentHero,1,true);
					data.id = getRuneID(currentHero,1);
					data.name = getRuneAtt(data,20);
					break;
				case 2:
					data.isLock = currentHero.level >= 30 ? false : true;
					data.runeid = getRuneID(currentHero,2,true);
					data.id = getRuneID(currentHero,2);
					data.name = getRuneAtt(data,30);
					break;
				case 3:
					data.isLock = currentHero.level >= 50 ? false : true;
					data.runeid = getRuneID(currentHero,3,true);
					data.id = getRuneID(currentHero,3);
					data.name = getRuneAtt(data,50);
					break;
				}
			}
			heroRuneData.Add(data);
		}
		heroRuneGroup.CellRenderName = "RuneGroupRender";
		heroRuneGroup.setData(heroRuneData);
	}
	
	public void PlayNewbieGuide(){
		Profile.Instance.PlayNewbieGuide(3205);
	}
	
	public int CompareFunc(UserStoreData a,UserStoreData b){
		if(a.GetQuality() < b.GetQuality())return 1;
		if(a.GetQuality() > b.GetQuality())return -1;
		if(a.id < b.id)return 1;
		if(a.id > b.id)return -1;
		return 0;
	}
	
	/// <summary>
	/// Locked slots show runeLock with the unlock level, filled slots show the rune's attribute
	/// name, and empty open slots show runeSelectTips.
	/// </summary>
	private string getRuneAtt(HeroRunePositonData heroRuneData,int level){
		string str = string.Empty;
		if(heroRuneData.isLock)str =  string.Format(Localization.Get("runeLock"), level);
		else if(heroRuneData.runeid != 0) str = heroRuneData.getRuneData().getItemInfo().getAttrName();
		else if(heroRuneData.isLock == false && heroRuneData.runeid == 0)str =  Localization.Get("runeSelectTips");
		
		return str;
	}

	/// <summary>
	/// Returns the first entry bound to this hero at pos: runeid when flag is true, the entry id
	/// otherwise, and 0 when none matches.
	/// </summary>
	private int getRuneID(UserHeroData currentHero,int pos,bool flag = false){
		runeID = 0;
		id = 0;
		foreach(UserRuneData data in Profile.Instance.userRuneList){
			if(currentHero.id == data.bind && data.pos == pos){
				runeID = data.runeid;
				id = data.id;
				break;
			}
		}
		return flag == true ? runeID : id;
	}
	
	public void refreshHero(){
		if(currentHero != null) {
			heroIcon.setData(currentHero);
			heroIcon.gameObject.SetActive(true);
		}else heroIcon.gameObject.SetActive(false);
		refresh();
	}
	
	protected override void Terminate()
	{
		Instance = null;
		base.Terminate();
		UIManager.Close(this);
	}
	
	/// <summary>
	/// Checks run in order: no hero, locked slot, occupied slot, then hero level.
	/// </summary>
	protected override void OnContentClick(UILoopDraggablePanel panel,GameObject go,GameObject target){
		UserStoreData data = target.GetComponent<RuneRender>().runeData;
		
		if(currentHero == null) {
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("runeTip7"));
			return;
		}
		
		if(heroRuneData[heroRuneGroup.selectIndex].isLock == true){
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("runeTip4"));
			return;
		}
		
		if(heroRuneData[heroRuneGroup.selectIndex].id != 0){
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("runeTip3"));
			return;
		}
		
		// The hero level must reach quality × 10; a grade 4 rune needs level 40.
		if(currentHero.level < data.GetQuality() * 10){
			PopTipUI ui = UIManager.Open<PopTipUI>();
			ui.SetPopUI(string.Format(Localization.Get("runeTip8"),data.GetQuality(),data.GetQuality() * 10));
			return;
		}
		UIManager.Lock();
		// selectIndex is 0-based, while slot positions start at 1.
		new RpcRunebind(data.id,currentHero.id,heroRuneGroup.selectIndex + 1).GetRequest();
	}
	
	public void TabClickHandler(UIGroup content, GameObject gameObj){
		// A first click only selects a slot. A repeat click on an open, occupied slot unbinds it.
		// currentIndex starts at 0, so a first click on slot 0 counts as a repeat.
		if(currentIndex == heroRuneGroup.selectIndex){
			if(heroRuneData[heroRuneGroup.selectIndex].id != 0 && heroRuneData[heroRuneGroup.selectIndex].isLock == false){
				UIManager.Lock();
				new RpcRunebind(heroRuneData[heroRuneGroup.selectIndex].getRuneData().id).GetRequest();
			}
		}
		currentIndex = heroRuneGroup.selectIndex;
		base.ButtonClickHandler(gameObj);
	}
	
	protected override void ButtonClickHandler(GameObject go){
		if(go == offBn.gameObject){
			// Same unbind request as a repeated slot click, but with tips for an empty or locked
			// slot.
			if(heroRuneData[heroRuneGroup.selectIndex].id == 0){
				UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("runeTip1"));
				return;
			}
			if(heroRuneData[heroRuneGroup.selectIndex].isLock == true){
				UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("runeTip2"));
				return;
			}
			UIManager.Lock();
			new RpcRunebind(heroRuneData[heroRuneGroup.selectIndex].getRuneData().id).GetRequest();
		}else if(go == smeltBn.gameObject){
			UIManager.Open<RuneSmeltUI>();
		}else if(go == heroButton.gameObject){
			UIManager.Open<EnchantHeroPop>();
		}else if (go.gameObject == ruleBN.gameObject) {
			UIManager.Open<RulePopup>().setText(Localization.Get("runeRuleTitle"), Localization.Get("runeRuleDesc"));
		}else if(go == closeBN.gameObject){
			UIManager.Close(this);
		}
	}
}
