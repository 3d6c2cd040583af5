/*
 * Shows the VIP recharge screen in two modes that the function button toggles: a list of
 * purchasable charges and a paged list of per-level VIP privileges. For language type 3 it closes
 * itself and opens RechargeForCHT instead, so Instance and the list setup only happen in the other
 * branch. In detail mode, Update reads list2's scroll position every frame and passes it through
 * PageIndex to pageIndexChange, which range-checks the page before setCurrentData fills the header
 * from the static VIP table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VIPPanel : BaseVIPPanel,IInitData<bool>,IForward,IModal{

	private int index;

	private bool isDetail;
	
	private int temp;
	
	/// <summary>
	/// Set only when the regular panel initialises; VIPRender1 uses it to ask which charges were
	/// already bought.
	/// </summary>
	public static VIPPanel Instance;

	public ChargeInfoData chargeData;

	private RechargeForCHT rechargeForCHT;//新增 港台版

	private VipInfoData profile{
		get{
			return Profile.Instance.user.getVip ();
		}
	}
	
	/// <summary>
	/// The setter does not store the value; pageIndexChange assigns index only when the new page is
	/// in range.
	/// </summary>
	public int PageIndex{
		get { return index; }
		set{
			if (index != value) {
				pageIndexChange(value);
			}
		}
	}
	
	/// <summary>
	/// Last valid page, e.g. 16 VIP table entries give 15.
	/// </summary>
	public int MaxIndex{
		get{
			return StaticData.Instance.vipInfoDictionary.Count-1;
		}
	}

	public void InitData(bool v)
	{
		// Only the type-3 recharge screen reacts, getting curIndex 1 and a refresh.
		if (v && MainGame.instance.LanguageType == 3) {
			if (rechargeForCHT != null) {
				rechargeForCHT.curIndex = 1;
				rechargeForCHT.refresh ();
			}
		}

	}
	
	public bool IsDetail{
		get{ return isDetail; }
		set{
			if(isDetail != value){
				isDetail = value;
				if(Instance != null){
					refreshList();
				}
			}
		}
	}
	
	private List<VipInfoData> staticVipDatas;
	
	public List<VipInfoData>VipDatas{
		get{
			// Built once from the VIP table's values in enumeration order and cached for later
			// calls.
			if(staticVipDatas == null){
				staticVipDatas = new List<VipInfoData>();
				foreach(KeyValuePair<object,VipInfoData>kv in StaticData.Instance.vipInfoDictionary){
					staticVipDatas.Add(kv.Value);
				}
			}
			return staticVipDatas;
		}
	}
	
	protected override void Initialite () {
        if (MainGame.instance.LanguageType == 3)
        {
            //港台版
            UIManager.Close(this);
            rechargeForCHT = UIManager.Open<RechargeForCHT>();
        }
        else
        {
            //非港台版 显示vip面板
            Instance = this;
            base.Initialite();
            l2.text = Localization.Get("vipL2");
            t1.text = Localization.Get("vipCheck");
            t2.text = Localization.Get("vipCheck");
            list2.needConstrainToNextCell = true;
            // Each purchase event from the SDK releases the UI lock through onSDKEvent.
            SDK.dispatcher.AddEventListener(SDKEvent.PURCHASE, (Action<BaseEvent>)this.onSDKEvent);
            refresh();
        }
	}
	
	protected void onSDKEvent(BaseEvent e)
	{
		UIManager.Unlock();
	}
	
	public void refresh()
	{
		// refreshList overwrites this label at the end, choosing the text from isDetail.
		btnFunc.text = Localization.Get("mainCharge");
		if(MainGame.instance.LanguageType == 1 || MainGame.instance.LanguageType == 3)
		{
            vip.text = profile.vipLv.ToString();
			vipIcon.atlas =(Assets.Load("atlas/commonAtlas", typeof(UIAtlas), Global.AssetBundleUI) as UIAtlas);
			vipIcon2.atlas = vipIcon.atlas;
			vipIcon.spriteName ="vip";
			vipIcon2.spriteName ="vip";
			vipIcon.height =24;
			vipIcon2.height = 24;
			vipIcon.width =42;
			vipIcon2.width = 42;

		}
		else if(MainGame.instance.LanguageType == 2)
		{
            vip.text =profile.JapanVipLv; 
            vipIcon.spriteName = profile.JapanIcon;
            // At level 15 and above there is no next level, so the next icon and label are
            // blanked.
            vipIcon2.spriteName = profile.vipLv >= 15 ? string.Empty : profile.NextData.JapanIcon;
            nVip.text = profile.vipLv >= 15 ? string.Empty : profile.NextData.JapanVipLv;
		}
		if (profile.vipLv < 15) {
			nVip.text = (MainGame.instance.LanguageType == 2 ? profile.NextData.JapanVipLv : profile.NextData.vipLv.ToString());
			// Example: 300 exp toward a 1000 threshold shows 700 still needed, a 0.3 bar and
			// "300/1000".
			l1.text = string.Format (Localization.Get ("vipL1"), profile.NextData.recharge -Profile.Instance.user.vipExp);
			progress.value = 1f * Profile.Instance.user.vipExp / profile.NextData.recharge;
			progressNum.text=Profile.Instance.user.vipExp.ToString()+"/"+profile.NextData.recharge.ToString();
		} else {
			overLevel.text = Localization.Get("vipOverLevel");
			overLevel.gameObject.SetActive (true);
			container.gameObject.SetActive (false);
		}
        refreshList();
	}

	public void refreshList(){
		list1.gameObject.SetActive(!isDetail);
		list2Stuff.gameObject.SetActive(isDetail);
		btnFunc.text = Localization.Get(isDetail?"mainCharge":"vipPriv");
        list1.CellRenderName = "VIPRender1";
        list2.CellRenderName = "VIPRender2";
		// Removing before adding keeps exactly one handler, since refreshList runs on every
		// refresh and every mode toggle.
		list1.onContentClick -= OnContentClick;
		list1.onContentClick += OnContentClick;
		
		if(isDetail){
			list2.setData(VipDatas);
            pageIndexChange(profile.vipLv);
			list2.ScrollToIndex(profile.vipLv);
		}else{
			ArrayList listdata=new ArrayList();
	        foreach (var item in StaticData.Instance.chargeDictionary.Values)
	        {
	            listdata.Add(item);
	        }
	        // The optional "infoshowbn" string is appended after the charges; VIPRender1 draws
	        // non-charge data as the rule info button.
	        if(Global.showSpecBN==1)
	        {
	        	listdata.Add("infoshowbn");
	        }
			list1.setData(listdata);
		}
	}
	
	protected override void OnContentClick (UILoopDraggablePanel panel, GameObject go, GameObject target)
	{
		base.OnContentClick (panel, go, target);
		VIPRender1 market = target.GetComponent<VIPRender1> ();
		if (market.ChargeData != null) {
			chargeData = market.ChargeData;
			// Type 3 charges are capped by monthCardTimes: at 5 or more a tip is shown and no
			// purchase starts.
			if (market.ChargeData.type == 3) {
				MainGame.instance.rechargeEntrance=1;
				if (Profile.Instance.userExtend.monthCardTimes >= 5) {
					UIManager.Open<PopTipUI> ().SetPopUI (Localization.Get ("vipTips5"));
					return;
				}
				new RpcUserrechargeflag(1).GetRequest();
			}
			else{
				new RpcUserrechargeflag(0).GetRequest();
				MainGame.instance.rechargeEntrance=0;
			}
			// goodsId holds comma-separated product ids; platform 1 buys the first and platform 2
			// the second, e.g. "a,b" buys "b" on platform 2.
			var str =chargeData.goodsId.Split(',');
			if (MainGame.instance.platform == 1) {
				SDK.TryPurchase (str [0], 1, 0,str [0]);
			} else if (MainGame.instance.platform == 2) {
				SDK.TryPurchase (str [1], 1, 0,str [1]);
			}
		}
        else  //后面增加的infoshowbn
        {
            // Entries without charge data, such as the appended info string, open the game rule
            // popup instead.
            UIManager.Open<GameRulePopup>().setPop(1);
        }
	}
	
	protected override void ButtonClickHandler (GameObject go)
	{
		base.ButtonClickHandler (go);
		if(go==btnClose.gameObject){
			UIManager.Close(this);
		}else if(go==btnFunc.gameObject){
			IsDetail = !isDetail;
		}else if(go==leftBtn.gameObject){
			// The arrows only request a scroll; Update then picks up the new position and
			// pageIndexChange validates it.
			list2.ScrollToIndex(index-1);
		}else if(go==rightBtn.gameObject){
			list2.ScrollToIndex(index+1);
		}
	}
	
	private void Update(){
		temp = list2.getPositionIndex(list2.panel.transform.localPosition);
		// Positions at or below zero map to their absolute page number; any positive position
		// becomes -1, which pageIndexChange rejects with a tip.
		PageIndex = temp<=0?Mathf.Abs(temp):-1;
	}
	
	private void pageIndexChange(int nIndex){
		// Arrow visibility is set before the range checks, so it follows even a rejected index.
		left.gameObject.SetActive(nIndex>0);
		right.gameObject.SetActive(nIndex<MaxIndex);
		if(nIndex<0){
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("vipTips1"));
			// PageIndex still returns the old index here, so the list scrolls back to the last
			// valid page.
			list2.ScrollToIndex(PageIndex);
			return;
		}
		if(nIndex>MaxIndex){
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("vipTips2"));
			list2.ScrollToIndex(PageIndex);
			return;
		}
		index = nIndex;
		setCurrentData();
	}
	
	private void setCurrentData(){
		var curvipProfile =StaticData.Instance.vipInfoDictionary[index] as VipInfoData;
		if (MainGame.instance.LanguageType == 1 || MainGame.instance.LanguageType == 3) {
			vipIconTitle.atlas = (Assets.Load ("atlas/commonAtlas", typeof(UIAtlas), Global.AssetBundleUI) as UIAtlas);
			vipIconTitle.spriteName = "vip";
			vipIconL.atlas = (Assets.Load ("atlas/commonAtlas", typeof(UIAtlas), Global.AssetBundleUI) as UIAtlas);
			vipIconL.spriteName = "vip";
			vipIconR.atlas = (Assets.Load ("atlas/commonAtlas", typeof(UIAtlas), Global.AssetBundleUI) as UIAtlas);
			vipIconR.spriteName = "vip";
			curVipTitle.text = string.Format (Localization.Get ("vipCurTitle"), curvipProfile.vipLv);
			vipIconL.width = 42;
			vipIconTitle.width = 42;
			vipIconR.width = 42;
			vipIconL.height = 24;
			vipIconTitle.height = 24;
			vipIconR.height = 24;
		} 
		else if(MainGame.instance.LanguageType == 2)
		{
			curVipTitle.text=string.Format(Localization.Get("vipCurTitle"),curvipProfile.JapanVipLv);
			vipIconTitle.spriteName = curvipProfile.JapanIcon;
			VipInfoData tempData = new VipInfoData ();
			// The neighbouring levels supply the left and right icons for language type 2; a
			// missing key leaves that icon unchanged.
			StaticData.Instance.vipInfoDictionary.TryGetValue(curvipProfile.vipLv - 1, out tempData);
			if (tempData != null) {
				vipIconL.spriteName = tempData.JapanIcon;
			}
			tempData = new VipInfoData ();
			StaticData.Instance.vipInfoDictionary.TryGetValue(curvipProfile.vipLv + 1, out tempData);
			if (tempData != null) {
				vipIconR.spriteName = tempData.JapanIcon;
			}
			lastVip.gameObject.SetActive(false);
			nextVip.gameObject.SetActive(false);
		}
			
		lastVip.text = (curvipProfile.vipLv-1).ToString();
		nextVip.text = (curvipProfile.vipLv+1).ToString();
	}
	
	// 已经充值过的ID传过来，是true，否是false
	public bool GetChargeID(float id)
	{
		// Compares the id's string form with each comma-separated entry in rechargeRecords, e.g.
		// 30 matches a record "30"; null or empty records give false.
		bool result = false;
		if(Profile.Instance.userExtend.rechargeRecords == string.Empty || Profile.Instance.userExtend.rechargeRecords == null)
		{
			return result;
		}
		string[] strs = Profile.Instance.userExtend.rechargeRecords.Split(',');
		foreach(string s in strs)
		{
			if(id.ToString()==s)
			{
				result = true;
				break;
			}
		}
		return result;
	}
}
