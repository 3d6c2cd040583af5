/*
 * Drives the tavern screen, where the player buys one of four bottle offers, free on a cooldown or
 * paid. A click sets buyType, and GoBuy checks with the profile whether the offer costs anything;
 * a paid offer needs an affordability check and a confirm popup first. PlayEffect then flies the
 * bottle icon to the target and sets buying, which blocks further clicks. OnFlyEnd leaves an
 * animated copy of the bottle there and calls DoBuy, which opens TavernPopUp and sends
 * RpcTavernopen. Update redraws the cooldown timers and free labels every frame from the shared
 * Profile.Instance.userTavern record.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TavernUI : BaseTavernUI, IModal {
	public static TavernUI Instance;
	/// <summary>
	/// Replaced in Initialite by Profile.Instance.userTavern, so Update, SetTexts and GetPrice read
	/// the live profile record.
	/// </summary>
	UserTavernData tavernData = new UserTavernData();

	/// <summary>
	/// Chosen offer, 1 to 4. Set by ButtonClickHandler and read by GoBuy, PlayEffect and DoBuy.
	/// </summary>
	public int buyType = 0;

	/// <summary>
	/// Price shown in the last confirm popup; GoBuy sets it to 0 for a free purchase.
	/// </summary>
	public int currentPrice = 0;

	/// <summary>
	/// isPay value passed to the most recent OpenChest call.
	/// </summary>
	public int pay = 0;

	UISprite btn1Bg;
	UISprite btn3Bg;


	UIEventListener bottle1Listener;
	UIEventListener bottle2Listener;
	UIEventListener bottle3Listener;
	UIEventListener bottle4Listener;
	/// <summary>
	/// Set true by PlayEffect. While it is true, clicks and GoBuy return at once. This class sets
	/// it back to false only in Initialite.
	/// </summary>
	public bool buying;
	TopBar topBar;

	public GameObject effectObj;

	SkeletonAnimation skeAni = null;
	AudioSource sounditem = null;

	protected override void Initialite() {
		base.Initialite(UIBase.HomeButtonType.NONE, null);

		Instance = this;

		bg.mainTexture = Util.GetImgMap("tavernBg");
			
		topBar = TopBar.Begin(transform, topBar);
		if (bottle1 != null) {
            bottle1Listener = UIEventListener.Get(bottle1.gameObject);
            bottle1Listener.onClick = ButtonClickHandler;
        }
		if (bottle2 != null) {
            bottle2Listener = UIEventListener.Get(bottle2.gameObject);
            bottle2Listener.onClick = ButtonClickHandler;
        }
		if (bottle3 != null) {
            bottle3Listener = UIEventListener.Get(bottle3.gameObject);
            bottle3Listener.onClick = ButtonClickHandler;
        }
		if (bottle4 != null) {
            bottle4Listener = UIEventListener.Get(bottle4.gameObject);
            bottle4Listener.onClick = ButtonClickHandler;
        }

		// Must be assigned before SetTexts and RefreshTavern, which read the first-pay flags from
		// it.
		tavernData = Profile.Instance.userTavern;
		skeAni = leftnpc.GetComponent<SkeletonAnimation>();
		SetTexts();

		RefreshTavern();
		RefreshTopBar();
		
		
		Vector3 p = btnReturn.transform.localPosition;
		// Slides the return button in from 100 units to its left over 0.3 s, after a 0.1 s delay.
		iTween.MoveFrom(btnReturn.gameObject, iTween.Hash("position", new Vector3(p.x-100, p.y, p.z), "islocal", true, "time", 0.3f,"delay",0.1f, "easeType", iTween.EaseType.easeOutCubic));

		Transform tr = this.transform;
		btn1Bg = ObjectUtil.Find<UISprite>("MainGroup/wine1/Button1/Btn1Bg", tr);
		btn3Bg = ObjectUtil.Find<UISprite>("MainGroup/wine3/Button3/Btn3Bg", tr);

		// The bottle copies made in OnFlyEnd are put on this same UIForward layer.
		target.transform.parent.gameObject.layer = LayerMask.NameToLayer("UIForward");
		buying = false;
		PlayGuide();

		RefreshBg();
		UIEventListener.Get(npcMask.gameObject).onClick = OnNPCClick;
		sounditem = DelayPlaySound.setSoundObj(transform, true);
	}

	/// <summary>
	/// Fits the background to the screen height and keeps it at least as wide as the screen. For
	/// example, a height of 900 gives a scale of 1.25 and a width of max(mainwidth, 1420).
	/// </summary>
	void RefreshBg() {
		int height= UIManager.mainheight;
		float scale = height/720f;
		bg.height = height;
		bg.width = Mathf.Max(UIManager.mainwidth, (int)(1136*scale));
	}
	
	void SetTexts() {
		name1.text = Localization.Get("tavernName1");
		name2.text = Localization.Get("tavernName2");
		name3.text = Localization.Get("tavernName3");
		name4.text = Localization.Get("tavernName4");
		desc1.text = Localization.Get("tavernDesc1");
		desc2.text = Localization.Get("tavernDesc2");
		// A firstPayType3 value of 0 selects the first-purchase description for offer 3.
		if (tavernData.firstPayType3 == 0) {
			desc3.text = Localization.Get("tavernDesc5");
		} else {
			desc3.text = Localization.Get("tavernDesc3");
		}
		button1.text = Localization.Get("tavernBuy");
		button2.text = Localization.Get("tavernBuy");
		button3.text = Localization.Get("tavernBuy");
		button4.text = Localization.Get("tavernBuy");


		npcLabel.text = Localization.Get("tavernNpctip");

		priceLabel1.text = string.Empty + GetPrice(1);
		priceLabel2.text = string.Empty + GetPrice(2);
		priceLabel3.text = string.Empty + GetPrice(3);
		priceLabel4.text = string.Empty + GetPrice(4);
		// While firstPayType4 is 0, both prices are shown: priceLabel5 gets GetPrice(4), which is
		// 1199 in this state, and priceLabel4 gets GetPrice(5), which is 1999.
		if (tavernData.firstPayType4 == 0) {
			desc4.text = Localization.Get("tavernDesc6");
			labelBg2.gameObject.SetActive(true);
			priceLabel5.gameObject.SetActive(true);
			priceLabel5.text = string.Empty + GetPrice(4);
			priceLabel4.text = string.Empty + GetPrice(5);
		} else {
			desc4.text = Localization.Get("tavernDesc4");
			labelBg2.gameObject.SetActive(false);
			priceLabel5.gameObject.SetActive(false);
		}
	}

	void Update() {
		// Five or more free uses of offer 1 skip the cooldown check altogether.
		if (tavernData.times_1 >= 5) {
			button1.text = Localization.Get("tavernBuy");
			btn1Bg.spriteName = "lananniufang";
			tip1.text = Localization.Get("tavernFreeDone");
		} else {
			// Seconds left on offer 1's cooldown. For example, with lastTime_1 at 1000, CD_TIME_1
			// at 600 and now at 1300, 300 seconds remain and the timer is shown. A value of 0 or
			// less means the free use is ready.
			int deltaTime = tavernData.lastTime_1 + UserTavernDataBase.CD_TIME_1 - TimeUtil.GetNowInt();
			if (deltaTime > 0) {
				int time = Mathf.FloorToInt(deltaTime);
				tip1.text = TimeUtil.FormatTime(time, 2);
				button1.text = Localization.Get("tavernBuy");
				btn1Bg.spriteName = "lananniufang";
			} else {
				int buyTime = UserTavernDataBase.MAX_TIMES - tavernData.times_1;
				if(buyTime>0)
				{
					tip1.text = string.Format(Localization.Get("tavernFreeTime"),buyTime);
				}

				if (tavernData.times_1 < UserTavernDataBase.MAX_TIMES) {
					button1.text = Localization.Get("tavernFree");
					btn1Bg.spriteName = "lvanniufang";
				} else {
					button1.text = Localization.Get("tavernBuy");
					btn1Bg.spriteName = "lananniufang";
				}
			}
		}

		

		// Offer 3 has a cooldown and no use limit, so only the timer decides whether it is free.
		int deltaTime3 = Profile.Instance.userTavern.lastTime_3 + UserTavernDataBase.CD_TIME_3 - TimeUtil.GetNowInt();
		if (deltaTime3 > 0) {
			int time = Mathf.FloorToInt(deltaTime3);
			tip3.text = TimeUtil.FormatTime(time, 2);
			button3.text = Localization.Get("tavernBuy");
			btn3Bg.spriteName = "lananniufang";
		} else {
			tip3.text = Localization.Get("tavernFree");
			button3.text = Localization.Get("tavernFree");
			btn3Bg.spriteName = "lvanniufang";
		}
	}
	
	protected override void ButtonClickHandler(GameObject go) {
		base.ButtonClickHandler(go);
		// A purchase is already under way, so nothing but the base handling runs.
		if (buying) {
			return;
		}
		if (go == btnReturn.gameObject) {
			UIManager.Close(this);
			return;
		} 
		else if (go == button1.gameObject || go == bottle1.gameObject) {
			buyType = 1;
		} else if (go == button2.gameObject || go == bottle2.gameObject) {
			buyType = 2;
		} else if (go == button3.gameObject || go == bottle3.gameObject) {
			buyType = 3;
		} else if (go == button4.gameObject || go == bottle4.gameObject) {
			buyType = 4;
		}

		// Plays the NPC's "idle" animation once and then queues "loop" to repeat.
		skeAni.state.SetAnimation(0, "idle", false);
		skeAni.state.AddAnimation(0, "loop", true, 0);

		GoBuy();
	}

	void OnNPCClick(GameObject go) {
		if (go == npcMask.gameObject && sounditem != null && !sounditem.isPlaying) {
			string vioceStr = StaticData.Instance.voiceDictionary[9001].voice;
			DelayPlaySound.playSound(sounditem, vioceStr, true);
		}
	}

	void PlayEffect() {
		// Set before the flight starts, so no second purchase can begin during the animation.
		buying = true;
		GameObject prefabObj = null;
		switch (buyType) {
		case 1:
			prefabObj = bottle1.gameObject;
			break;
		case 2:
			prefabObj = bottle2.gameObject;
			break;
		case 3:
			prefabObj = bottle3.gameObject;
			break;
		case 4:
			prefabObj = bottle4.gameObject;
			break;
		default:
			prefabObj = bottle1.gameObject;
			break;
		}
		// The icon flight runs on the shared CoroutineUtil runner and takes 0.5 s. When it ends,
		// it hands the bottle object to OnFlyEnd.
		CoroutineUtil.Instance.StartCoroutine(FlyUtils.PlayFlyIcon(prefabObj, target.gameObject, depth
			, new Vector3(2, 2, 2)
			, 0.5f, OnFlyEnd, prefabObj));
	}

	void OnFlyEnd(object obj) {
		GameObject prefabObj = obj as GameObject;
			// Makes a copy of the bottle. It is placed under target at 3 times its size and
			// shrinks to scale 1 over 1 s, while it rocks ±45° around the z axis in a ping-pong
			// loop.
			effectObj = Instantiate(prefabObj) as GameObject;
			effectObj.layer = LayerMask.NameToLayer("UIForward"); 
			effectObj.transform.parent = target.transform;
			effectObj.transform.localScale = Vector3.one * 3;
			effectObj.transform.position = target.transform.position;

			iTween.ShakeRotation(effectObj, iTween.Hash("amount", new Vector3(0, 0, 45), "time", 100f, "loop", iTween.LoopType.pingPong));

			iTween.ScaleTo(effectObj, iTween.Hash("scale", Vector3.one, "time", 1f));
			DoBuy();
	}

	/// <summary>
	/// Fixed prices per offer. Offer 4 costs 1199 until firstPayType4 becomes nonzero, and 1999
	/// after that. Case 5 is used only to show the regular offer-4 price. Any unknown type gets
	/// 999999999.
	/// </summary>
	public int GetPrice(int buyType) {
		switch (buyType) {
		case 1:
			return 10000;
		case 2:
			return 70000;
		case 3:
			return 299;
		case 4:
			if (tavernData.firstPayType4 == 0) {
				return 1199;
			} else {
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
		// An isPay value of 1 means this purchase is charged. Any other value goes straight to the
		// animation with a price of 0.
		int isPay = GetIsPay(buyType);
		if (isPay == 1) {
			// Offers 1 and 2 are charged in item type 102 and offers 3 and 4 in 101. The same
			// number picks the "itemtype" label in the message.
			int t = (buyType <= 2) ? 102 : 101;
			currentPrice = GetPrice(buyType);
			// When CheckPrice returns false, nothing more happens here.
			bool enough = Profile.Instance.CheckPrice(t, 0, currentPrice, true);
			if (enough) {
				string msg = string.Format(Localization.Get("tavernPayConfirm"), Localization.Get("itemtype" + t), currentPrice);
				UIManager.Open<PopUpUI>().SetPopUI(PopUpUI.PopType.OKCANCLE, msg, null, null, (GameObject go, bool confirm) => {
						if (confirm) {
							PlayEffect();
						}
					});
			}

		} else {
			currentPrice = 0;
			PlayEffect();
		}
	}

	IEnumerator OpenChest(int buyType, int isPay) {
		// The popup receives the bottle copy that OnFlyEnd created, so OnFlyEnd must run before
		// this.
		TavernPopUp tpu = UIManager.Open<TavernPopUp>();
		tpu.bottle = TavernUI.Instance.effectObj;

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
	}

	void DoBuy() {
		int isPay = GetIsPay(buyType);
		StartCoroutine(OpenChest(buyType, isPay));
	}

	/// <summary>
	/// Rebuilds the labels after a purchase. For example, times_3 = 8 gives 8 % 12 = 8, which picks
	/// tavernDesc31, and 6 − 8 % 6 = 4 is shown as the remaining count.
	/// </summary>
	public void RefreshTavern() {
		UserTavernData tavernData = Profile.Instance.userTavern;

		SetTexts();

		int buyTime = UserTavernDataBase.MAX_TIMES - tavernData.times_1;
		if(buyTime>0)
		{
			tip1.text = string.Format(Localization.Get("tavernFreeTime"),buyTime);
		}else{
			tip1.text = Localization.Get("tavernFreeDone");
		}
		string tm;
		if(tavernData.times_3%12<6)
		{
			tm = Localization.Get("tavernDesc30");
		}else{
			tm = Localization.Get("tavernDesc31");
		}
		if (this.tavernData.firstPayType3 == 0) {
			desc3.text = Localization.Get("tavernDesc5");
		} else {
			desc3.text = string.Format(Localization.Get("tavernDesc3"),6 - tavernData.times_3%6,tm); 
		}
	}

	public void RefreshTopBar() {
		topBar.refresh();
	}

	public void ContinueBuy() {
		GoBuy();
	}
	/// <summary>
	/// Removes the top bar and the sound object, unloads the background texture and clears the
	/// static Instance before the base cleanup runs.
	/// </summary>
	protected override void Terminate() {
		if (topBar != null) {
			Destroy(topBar);
			topBar = null;
		}
		if (sounditem != null) {
			Destroy(sounditem);
			sounditem = null;
		}
		if (bg != null && bg.mainTexture != null) {
			Resources.UnloadAsset(bg.mainTexture);
			bg = null;
		}
		Instance = null;
		base.Terminate();
	}

	public void PlayGuide() {
        int step = Profile.Instance.userExtend.newstep;
        if (step == 1105) {
        }
    }
}
