/*
 * Drives a tabbed tavern screen. Tab 1 shows groupGold, the group of offers 1 and 2, and tab 0
 * shows groupDiamond, the group of offers 3 and 4. RefreshTavern picks the tab from the cooldowns,
 * and OnTabClick switches it by hand. A button click sets buyType, and GoBuy confirms a paid
 * purchase or goes straight to DoBuy. DoBuy opens TavernPopUp2 and sends RpcTavernopen. There is
 * no fly animation on this screen. Update redraws the timers of offers 1 and 3 every frame from
 * the profile.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TavernUI2 : BaseTavernUI2, IModal {
	public static TavernUI2 Instance;
	UserTavernData tavernData = new UserTavernData();

	public int buyType = 0;

	public int currentPrice = 0;

	public int pay = 0;
	
	public bool buying;
	TopBar topBar;

	/// <summary>
	/// Tab to show: 0 for groupDiamond, 1 for groupGold. It keeps the player's last choice unless
	/// RefreshTavern finds a free offer ready.
	/// </summary>
	int currentSelectIndex = 0;
	
	protected override void Initialite() {
		
		base.Initialite();

		Instance = this;
		
		topBar = TopBar.Begin(transform, topBar);

		// Removed again in Terminate, so a closed screen no longer receives tab clicks.
		options.onContentClick += OnTabClick;

		SetTexts();

		RefreshTavern();
		RefreshTopBar();

		// RefreshTavern has already set this same reference; Update reads it.
		tavernData = Profile.Instance.userTavern;

		Vector3 p = btnReturn.transform.localPosition;
		iTween.MoveFrom(btnReturn.gameObject, iTween.Hash("position", new Vector3(p.x-100, p.y, p.z), "islocal", true, "time", 0.3f,"delay",0.1f, "easeType", iTween.EaseType.easeOutCubic));
		
		
		
		buying = false;
		PlayGuide();
		
	}

	void SetTexts() {
		button1.text = Localization.Get("tavernBuy");
		button2.text = Localization.Get("tavernBuy");
		button3.text = Localization.Get("tavernBuy");
		button4.text = Localization.Get("tavernBuy");

		
		priceLabel1.text = string.Empty + GetPrice(1);
		priceLabel2.text = string.Empty + GetPrice(2);
		priceLabel3.text = string.Empty + GetPrice(3);
		priceLabel4.text = string.Empty + GetPrice(4);

		// Tab 0 is labelled with item type 101 and tab 1 with 102, which matches the item type
		// GoBuy charges for each group.
		bn0gcell0.label.text = Localization.Get("itemtype101");
		bn1gcell1.label.text = Localization.Get("itemtype102");
		bn0gcell0.selectLabel.text = Localization.Get("itemtype101");
		bn1gcell1.selectLabel.text = Localization.Get("itemtype102");
	}

	void Update() {
		// Five or more free uses of offer 1 skip the cooldown check altogether.
		if (tavernData.times_1 >= 5) {
			button1.text = Localization.Get("tavernBuy");
			tip1.text = Localization.Get("tavernFreeDone");
		} else {
			// Seconds left on offer 1's cooldown. A positive value shows a timer; 0 or less means
			// the free use is ready if uses remain.
			int deltaTime = tavernData.lastTime_1 + UserTavernDataBase.CD_TIME_1 - TimeUtil.GetNowInt();
			if (deltaTime > 0) {
				int time = Mathf.FloorToInt(deltaTime);
				tip1.text = TimeUtil.FormatTime(time, 2);
				button1.text = Localization.Get("tavernBuy");
			} else {
				int buyTime = UserTavernDataBase.MAX_TIMES - tavernData.times_1;
				if(buyTime>0)
				{
					tip1.text = string.Format(Localization.Get("tavernFreeTime"),buyTime);
				}
				
				if (tavernData.times_1 < UserTavernDataBase.MAX_TIMES) {
					button1.text = Localization.Get("tavernFree");
				} else {
					button1.text = Localization.Get("tavernBuy");
				}
			}
		}
		
		
		
		int deltaTime3 = Profile.Instance.userTavern.lastTime_3 + UserTavernDataBase.CD_TIME_3 - TimeUtil.GetNowInt();
		if (deltaTime3 > 0) {
			int time = Mathf.FloorToInt(deltaTime3);
			// The remaining time is appended to the tavernFreeDone2 text.
			tip3.text = Localization.Get("tavernFreeDone2")+TimeUtil.FormatTime(time, 2);
			button3.text = Localization.Get("tavernBuy");
		} else {
			tip3.text = Localization.Get("tavernFree");
			button3.text = Localization.Get("tavernFree");
		}
	}

	void OnTabClick(UIGroup content, GameObject go) {
		// Tab clicks go through the base handler but skip the purchase logic in
		// ButtonClickHandler.
		base.ButtonClickHandler(go);
		currentSelectIndex = content.selectIndex;
		if (content.selectIndex == 1) {
			groupDiamond.gameObject.SetActive(false);
			groupGold.gameObject.SetActive(true);
		} else {
			groupDiamond.gameObject.SetActive(true);
			groupGold.gameObject.SetActive(false);
			// Before the first offer-4 purchase, desc3 is swapped for the firstPay4 banner, and
			// priceLabel4 shows the regular price from GetPrice(5).
			if (tavernData.firstPayType4 == 0) {
				desc3.gameObject.SetActive(false);
				firstPay4.gameObject.SetActive(true);
				priceLabel4.text = string.Empty + GetPrice(5);
			} else {
				desc3.gameObject.SetActive(true);
				firstPay4.gameObject.SetActive(false);
				priceLabel4.text = string.Empty + GetPrice(4);
			}
		}
	}
	
	protected override void ButtonClickHandler(GameObject go) {
		base.ButtonClickHandler(go);
		// While buying is true, no click starts a purchase.
		if (buying) {
			return;
		}
		if (go == btnReturn.gameObject) {
			UIManager.Close(this);
			return;
		} 
		else if (go == button1.gameObject) {
			buyType = 1;
		} else if (go == button2.gameObject) {
			buyType = 2;
		} else if (go == button3.gameObject) {
			buyType = 3;
		} else if (go == button4.gameObject) {
			buyType = 4;
		}
		GoBuy();
	}

	public int GetPrice(int buyType) {
		switch (buyType) {
		case 1:
			return 10000;
		case 2:
			return 70000;
		case 3:
			return 299;
		case 4:
			// Offer 4 costs 1199 until firstPayType4 becomes nonzero, and 1999 after that. Case 5
			// is used only to display the regular price.
			if (tavernData.firstPayType4 == 0) {
                return 1199;
            }
            else {
                return 1999;
            }
		case 5:
			return 1999;
		default:
			return 999999999;
		}
	}
	
	public int GetIsPay(int buyType) {
		return Profile.Instance.userTavern.isPay(buyType);
	}
	
	void GoBuy() {
		if (buying) {
			return;
		}
		int isPay = GetIsPay(buyType);
		if (isPay == 1) {
			// Offers 1 and 2 are charged in item type 102 and offers 3 and 4 in 101. When
			// CheckPrice returns false, nothing more happens.
			int t = (buyType <= 2) ? 102 : 101;
			currentPrice = GetPrice(buyType);
			bool enough = Profile.Instance.CheckPrice(t, 0, currentPrice, true);
			if (enough) {
				string msg = string.Format(Localization.Get("tavernPayConfirm"), Localization.Get("itemtype" + t), currentPrice);
				UIManager.Open<PopUpUI>().SetPopUI(PopUpUI.PopType.OKCANCLE, msg, null, null, (GameObject go, bool confirm) => {
					if (confirm) {
						DoBuy();
					}
				});
			}
		} else {
			// A free purchase skips the popup and records a price of 0.
			currentPrice = 0;
			DoBuy();
		}
	}
	
	IEnumerator OpenChest(int buyType, int isPay) {
		UIManager.Open<TavernPopUp2>();
		
		pay = isPay;
		int step = Profile.Instance.userExtend.newstep;
		// Tutorial steps 9103 and 9107 move the static newHandStep to 1103 and 1107.
		if (step == 9103) {
			Profile.newHandStep = 1103;
		}
		if (step == 9107) {
			Profile.newHandStep = 1107;
		}
		yield return StartCoroutine(new RpcTavernopen(buyType,isPay).execute());
		// After the RPC finishes, the whole screen is hidden while the player is in the guide.
		if (Profile.Instance.userExtend.isInGuide()) {
			gameObject.SetActive(false);
		}
	}
	
	void DoBuy() {
		int isPay = GetIsPay(buyType);
		StartCoroutine(OpenChest(buyType, isPay));
	}
	
	public void RefreshTavern() {
		UserTavernData tavernData = Profile.Instance.userTavern;

		this.tavernData = Profile.Instance.userTavern;
		// Prefers the gold tab when offer 1's free use is ready and uses remain.
		if (this.tavernData.lastTime_1 + UserTavernDataBase.CD_TIME_1 - TimeUtil.GetNowInt() <= 0 && this.tavernData.times_1 < UserTavernDataBase.MAX_TIMES) {
			currentSelectIndex = 1;
		}
		// This check comes second, so a ready offer 3 overrides the one above and selects the
		// diamond tab.
		if (Profile.Instance.userTavern.lastTime_3 + UserTavernDataBase.CD_TIME_3 - TimeUtil.GetNowInt() <= 0) {
			currentSelectIndex = 0;
		}
		options.SetSelected(currentSelectIndex);
		if (currentSelectIndex == 0) {
			groupDiamond.gameObject.SetActive(true);
			groupGold.gameObject.SetActive(false);
			if (this.tavernData.firstPayType4 == 0) {
				desc3.gameObject.SetActive(false);
				firstPay4.gameObject.SetActive(true);
				priceLabel4.text = string.Empty + GetPrice(5);
			} else {
				desc3.gameObject.SetActive(true);
				firstPay4.gameObject.SetActive(false);
				priceLabel4.text = string.Empty + GetPrice(4);
			}
		} else {
			groupDiamond.gameObject.SetActive(false);
			groupGold.gameObject.SetActive(true);
		}
		
		int buyTime = UserTavernDataBase.MAX_TIMES - tavernData.times_1;
		if(buyTime>0)
		{
			tip1.text = string.Format(Localization.Get("tavernFreeTime"),buyTime);
		}else{
			tip1.text = Localization.Get("tavernFreeDone");
		}
		string tm;
		// Alternates the description key every 6 uses of offer 3. For example, times_3 = 14 gives
		// 14 % 12 = 2, so tavernDesc30 is used and 6 − 2 = 4 remaining uses are shown.
		if(tavernData.times_3%12<6)
		{
			tm = Localization.Get("tavernDesc30");
		}else{
			tm = Localization.Get("tavernDesc31");
		}
		desc5.text = string.Format(Localization.Get("tavernDesc3"),6 - tavernData.times_3%6,tm); 
	}
	
	public void RefreshTopBar() {
		topBar.refresh();
	}
	
	public void ContinueBuy() {
		GoBuy();
	}

	protected override void Terminate() {
		if (topBar != null) {
			Destroy(topBar);
			topBar = null;
		}
		options.onContentClick -= OnTabClick;
		Instance = null;
		base.Terminate();
	}

	public void PlayGuide() {
        int step = Profile.Instance.userExtend.newstep;
        if (step == 1105) {
        }
    }
}
