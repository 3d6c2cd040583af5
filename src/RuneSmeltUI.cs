/*
 * Runs a panel where three runes of one grade are put into slots and combined. Initialite hooks
 * both lists to OnContentClick and calls refresh, which shows grades 1 to 8. Picking a grade opens
 * a detail box listing that grade's runes. Picking a rune fills the next free slot and raises its
 * isSmeltnum, and clicking a slot takes the rune back out. setRuneBoxData redraws the slots after
 * every change and enables the smelt button only when all three are filled. The smelt button sends
 * the three ids through RpcRunesmelt, and Terminate zeroes the counters.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RuneSmeltUI : BaseRuneSmelt,IPushPanel{
	public static RuneSmeltUI Instance = null;
	private UIEventListener panelListener;
	/// <summary>
	/// Slots are filled by setSmeltArrData into the first empty one; one UserStoreData may fill
	/// several slots while its num allows, each use raising isSmeltnum by one.
	/// </summary>
	public UserStoreData runeData1;
	public UserStoreData runeData2;
	public UserStoreData runeData3;
	/// <summary>
	/// Grade picked in the level list; setRuneBoxData re-lists this grade after every slot change.
	/// </summary>
	public int currentLevelListIndex;
	/// <summary>
	/// Last listed items, kept so clearSmletData can zero their counters on close.
	/// </summary>
	private List<UserStoreData> runeitems;
	protected override void Initialite(){
		Instance = this;
		base.Initialite();
		setFont();
		levelList.onContentClick += OnContentClick;
		runeList.onContentClick += OnContentClick;
		// Passing true greys and disables the button until three slots are filled.
		setSmeltBnFlag(true);
		runeBox.gameObject.SetActive(false);
		refresh();
	}
	
	private void setFont(){
		title.text = Localization.Get("runeTitle");
		desc.text = Localization.Get("runeDesc");
		coinLabel.text = Localization.Get("runeCoinLabel");
		smeltBn.text = Localization.Get("runesmeltBn");
	}
	
	/// <summary>
	/// When runeData is given, its icon is shown in runeBox in place of the smelt button; slot
	/// boxes are hidden either way.
	/// </summary>
	public void refresh(UserStoreData runeData = null){
		levelList.gameObject.SetActive(true);
		runeDetailBox.gameObject.SetActive(false);
		List<int> items = new List<int>();
		// The loop bound of 9 yields grades 1 through 8.
		for(int i = 1;i < 9;i++){
			items.Add(i);
		}
		levelList.CellRenderName = "RuneLevelListRender";
		levelList.setData(items);
		
		// Handlers are assigned with = rather than +=, so calling refresh again replaces them
		// instead of stacking duplicates.
		UIEventListener.Get(runeBox1.gameObject).onClick = ButtonClickHandler;
		UIEventListener.Get(runeBox2.gameObject).onClick = ButtonClickHandler;
		UIEventListener.Get(runeBox3.gameObject).onClick = ButtonClickHandler;
		runeBox1.gameObject.SetActive(false);
		runeBox2.gameObject.SetActive(false);
		runeBox3.gameObject.SetActive(false);
		
		if(runeData != null){
			smeltBn.gameObject.SetActive(false);
			runeBox.gameObject.SetActive(true);
			runeBoxIcon.SetIcon(runeData);
		}
		
	}
	
	public void checkSmeltParticle(){
		
		// The two background effects start at once; the other two follow 0.5 s later from
		// smeltEffect.
		ParticlesControl effect1 = Function.showParticle("UI_fuwenhecheng_beijing",shadow.gameObject,1,"UI");
		effect1.Play(2,true);
		ParticlesControl effect2 = Function.showParticle("UI_fuwenhechengxiaoquan",shadow.gameObject,10,"UI");
		effect2.Play(2,true);
		StartCoroutine(smeltEffect());
		
		
	}
	
	IEnumerator smeltEffect(){
		yield return new WaitForSeconds(0.5f);
		ParticlesControl effect3 = Function.showParticle("UI_fuwenhecheng_zhongjian",shadow.gameObject,10,"UI");
		effect3.Play(2,true);
		effect3.transform.localPosition = new Vector3(0,0,0);
		ParticlesControl effect4 = Function.showParticle("UI_fuwenhecheng_yundong",shadow.gameObject,10,"UI");
		effect4.Play(2,true);
	}
	
	private void setSmeltBnFlag(bool flag){
		Function.SetGray(smeltBn.gameObject,flag);
		smeltBn.disabled = flag;
	}
	
	public void generList(int index){
		// Keeps store items of sub type 5 whose quality equals the grade, e.g. index 3 lists only
		// grade 3 runes.
		runeitems = Profile.Instance.userStore.FindAll(delegate(UserStoreData item) { return item.GetSubType() == 5 && item.GetQuality() == index; });
		runeList.CellRenderName = "RuneSmeltRender";
		runeList.setData(runeitems);
	}
	
	/// <summary>
	/// Both lists share this handler; the panel argument tells a grade pick from a rune pick.
	/// </summary>
	protected override void OnContentClick(UILoopDraggablePanel panel,GameObject go,GameObject target){
		
		if(panel == levelList){
			panelListener = UIEventListener.Get(runeDetail.gameObject);
			panelListener.onClick = ButtonClickHandler;
			
			levelList.gameObject.SetActive(false);
			runeDetailBox.gameObject.SetActive(true);
			
			int index = target.GetComponent<RuneLevelListRender>().GetLevel;
			currentLevelListIndex = index;
			string color = string.Empty;
			// Each grade gets a bracketed hex colour tag for its name; grade 8's tag is replaced
			// below by a text using four colours.
			switch(index){
			case 1:
				color = "[FFFFFF]";
				break;
			case 2:
				color = "[5FCA12]";
				break;
			case 3:
				color = "[32A7FB]";
				break;
			case 4:
				color = "[BB71FF]";
				break;
			case 5:
				color = "[FF7720]";
				break;
			case 6:
				color = "[A02230]";
				break;
			case 7:
				color = "[EA9200]";
				break;
			case 8:
				color = "[5FCA12]";
				break;
			}
			
			levelName.text = string.Format(Localization.Get("runeLevelName"),color,index);
			if(index == 8) levelName.text = string.Format(Localization.Get("runeLevelName2"),"[5FCA12]",index,"[32A7FB]","[BB71FF]","[FF7720]");
			generList(index);
			
		}else if(panel == runeList){
			//runeList点击操作
			UserStoreData data = target.GetComponent<RuneSmeltRender>().runeData;
			setSmeltArrData(data);
		}
		
	}
	
	/// <summary>
	/// Rejects in this order: all slots full, quality differing from any filled slot, no spare
	/// count left. E.g. num 2 with isSmeltnum 2 gives 0, so the click is ignored.
	/// </summary>
	private void setSmeltArrData(UserStoreData data){
		if(runeData1 != null && runeData2 != null && runeData3 != null) {
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("runeTip5"));
			return;
		}
		
		if(runeData1 != null && runeData1.GetQuality() != data.GetQuality()){
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("runeTip6"));
			return;
		}
		
		if(runeData2 != null && runeData2.GetQuality() != data.GetQuality()){
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("runeTip6"));
			return;
		}
		
		if(runeData3 != null && runeData3.GetQuality() != data.GetQuality()){
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("runeTip6"));
			return;
		}
		
		if(data.num - data.isSmeltnum <= 0) return;
		
		// Always the lowest empty slot, so if slot 1 was emptied while 2 and 3 are full, the next
		// pick goes back into slot 1.
		if(runeData1 == null){
			runeData1 = data;
		}else if(runeData2 == null && runeData1 != null){
			runeData2 = data;
		}else if(runeData3 == null && runeData2 != null && runeData1 != null){
			runeData3 = data;
		}
		data.isSmeltnum ++;
		
		setRuneBoxData();
	}
	
	/// <summary>
	/// The price comes from runeData1 alone; this holds because all three slots have been checked
	/// to share one quality.
	/// </summary>
	private void setRuneBoxData(){

		if(runeData1 != null && runeData2 != null && runeData3 != null){
			setSmeltBnFlag(false);
			coinValue.text = runeData1.GetComposePrice().ToString();
		}else{
			setSmeltBnFlag(true);
			coinValue.text = string.Empty;
		}
		
		if(runeData1 != null)runeBoxIcon1.SetIcon(runeData1);
		if(runeData2 != null)runeBoxIcon2.SetIcon(runeData2);
		if(runeData3 != null)runeBoxIcon3.SetIcon(runeData3);
		runeBox1.gameObject.SetActive(runeData1 != null ? true : false);
		runeBox2.gameObject.SetActive(runeData2 != null ? true : false);
		runeBox3.gameObject.SetActive(runeData3 != null ? true : false);
		
		// Re-listing lets the rune renders pick up the changed isSmeltnum values.
		generList(currentLevelListIndex);
		
		smeltBn.gameObject.SetActive(true);
		// Any result icon shown by refresh is hidden again once the slots change.
		runeBox.gameObject.SetActive(false);
		
	}
	
	/// <summary>
	/// Resets isSmeltnum on the slotted runes and on the items of the last listed grade.
	/// </summary>
	private void clearSmletData(){
		if(runeData1 != null) runeData1.isSmeltnum = 0;
		if(runeData2 != null) runeData2.isSmeltnum = 0;
		if(runeData3 != null) runeData3.isSmeltnum = 0;
		runeData1 = runeData2 = runeData3 = null;
		setSmeltBnFlag(true);
		if(runeitems != null){
			foreach(UserStoreData data in runeitems){
				data.isSmeltnum = 0;
			}
			
		}
	}
	
	/// <summary>
	/// Separate ifs, not else-if; a slot click undoes one isSmeltnum increment and then redraws.
	/// </summary>
	protected override void ButtonClickHandler(GameObject go){
		
		if(go == runeDetail.gameObject){
			levelList.gameObject.SetActive(true);
			runeDetailBox.gameObject.SetActive(false);
		}
		
		if(go == runeBox1.gameObject){
			runeData1.isSmeltnum --;
			runeData1 = null;
			setRuneBoxData();
		}
		
		if(go == runeBox2.gameObject){
			runeData2.isSmeltnum --;
			runeData2 = null;
			setRuneBoxData();
		}
		
		if(go == runeBox3.gameObject){
			runeData3.isSmeltnum --;
			runeData3 = null;
			setRuneBoxData();
		}
		
		if(go == smeltBn.gameObject){
			// Grade 8 runes cannot be smelted further; tip runeTip9 is shown.
			if(runeData1.GetQuality() == 8){
				UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("runeTip9"));
				return;
			}
			// The request starts only when CheckPrice passes for the compose price.
			if(Profile.Instance.CheckPrice(102, 0, runeData1.GetComposePrice())){
				StartCoroutine(smeltRequest());
			}

		}
	}
	
	IEnumerator smeltRequest(){
		// Counters are zeroed before the request; the slot fields themselves stay set here.
		runeData1.isSmeltnum = 0;
		runeData2.isSmeltnum = 0;
		runeData3.isSmeltnum = 0;
		yield return StartCoroutine(new RpcRunesmelt(runeData1.id,runeData2.id,runeData3.id).execute());
	}
	
	protected override void Terminate()
	{
		// Clearing here keeps isSmeltnum from carrying over to the next time the panel opens.
		Instance = null;
		clearSmletData();
		base.Terminate();
	}
}
