/*
 * Settings popup with three sound toggles, three resolution choices, per-language account and info
 * buttons, and a list of push-notification rows. Sound state is a bit mask in userExtend.sound
 * using bits 1, 2 and 4. Resolution is read from the "resolution" PlayerPrefs key. Initialite
 * fetches the toggles and sets labels. Start then calls refresh, which reads the toggle state and
 * adds one CorpsInfoRender row per push function.
 */
using UnityEngine;
using System.Collections;

public class CorpsSettingPopup : BaseCorpsSettingPopup, IModal
{					
	private UIToggle tolstate;
	private UIToggle tolstate2;
	private UIToggle resolutionstate;
	private UIToggle resolutionstate2;
	private UIToggle resolutionstate3;
	private UIToggle tolstate3;
	protected override void Initialite ()
	{
		 base.Initialite ();
		tipTxt2.text = Localization.Get ("settingtilte2");
		titleTxt.text = Localization.Get ("settingbn");
		soundBN.text = Localization.Get ("soudbn1");
		soundBN2.text = Localization.Get ("soudbn2");
		
		tipTxt.text = Localization.Get ("resolutiontitle");
		// SEA shows the account and info buttons only when their server flags equal 1, and hides
		// voice. TW relabels both buttons and hides voice. JAP hides both and shows the voice
		// toggle. Other languages keep the prefab's defaults.
		if (MainGame.instance.LanguageType == (int)LanguageType.SEA) {
			accountBN.text = Localization.Get ("gamesettingbn3");
			infoBN.text = Localization.Get ("gamesettingbn4");
			accountBN.gameObject.SetActive (Global.showSpecInheritBN == 1);
			infoBN.gameObject.SetActive (Global.showSpecBN == 1);
			actorvoiceBN.gameObject.SetActive (false);			
		} else if (MainGame.instance.LanguageType == (int)LanguageType.TW) {
			infoBN.text = Localization.Get ("gamesettingbn5");
			accountBN.text = Localization.Get ("gamesettingbn4");
			actorvoiceBN.gameObject.SetActive(false);
		} else if (MainGame.instance.LanguageType == (int)LanguageType.JAP) {
			actorvoiceBN.text = Localization.Get ("actorvoice");
			accountBN.gameObject.SetActive (false);
			infoBN.gameObject.SetActive (false);			
			actorvoiceBN.gameObject.SetActive (true);
		}
		
		refreshPos ();
		
		resolutionstate = resolutionItem.GetComponent<UIToggle>();
		resolutionstate2 = resolutionItem2.GetComponent<UIToggle>();
		resolutionstate3 = resolutionItem3.GetComponent<UIToggle>();

		tolstate = soundBN.GetComponent<UIToggle> (); 		
		tolstate2 = soundBN2.GetComponent<UIToggle> ();	
		tolstate3 = actorvoiceBN.GetComponent<UIToggle> ();	
		resolutionItem.text=Localization.Get("resolutiontip0");
		resolutionItem2.text=Localization.Get("resolutiontip1");
		resolutionItem3.text=Localization.Get("resolutiontip2");
	}			
	
	private void Start ()
	{
		refresh ();
	}

	private void refreshState ()
	{						
		// Each toggle reflects one bit of the sound mask, bits 1, 2 and 4. E.g. sound 5 turns on
		// the first and third toggles.
		tolstate.value = (Profile.Instance.userExtend.sound & 1) == 1;	
		tolstate2.value = (Profile.Instance.userExtend.sound & 2) == 2;	
		tolstate3.value = (Profile.Instance.userExtend.sound & 4) == 4;	
	}

	private void refreshResolutionState()
	{
		// With no "resolution" key, the first option is selected. Otherwise the option matching
		// the stored value 0, 1 or 2 is on.
		resolutionstate.value =!PlayerPrefs.HasKey("resolution")|| PlayerPrefs.GetInt("resolution") == 0;
		resolutionstate2.value = PlayerPrefs.HasKey("resolution")&& PlayerPrefs.GetInt("resolution") == 1;
		resolutionstate3.value = PlayerPrefs.HasKey("resolution")&& PlayerPrefs.GetInt("resolution") == 2;
	}
	
	private void refreshPos ()
	{
		
	}	
	
	public void refresh ()
	{
		refreshState ();			  
		// Rows get data 1 to PUSHFUNC_TAVERN. The CorpsInfoRender component is added only when the
		// loaded cell prefab lacks one.
		for (int i = 0; i < Global.PUSHFUNC_TAVERN; i++) {
			GameObject go = NGUITools.AddChild (grid.gameObject, Assets.Load ("UI/UIPrefabs/Cell/CorpsSettingPopup_List_Cell") as GameObject);
			if (go.GetComponent<CorpsInfoRender>() == null) {
				go.AddComponent<CorpsInfoRender> ();
			}
			CorpsInfoRender render = go.GetComponent<CorpsInfoRender> ();
			go.name = "gridItem" + i;
			render.data = i + 1;
		}
		// repositionNow asks the NGUI grid to lay out the newly added children.
		grid.repositionNow = true;
		refreshResolutionState();
	}
	
	protected override void ButtonClickHandler (UnityEngine.GameObject go)
	{
		if (go == closeBN.gameObject) {
			UIManager.Close (this);
		} else if (go == soundBN.gameObject) {
			// All three sound buttons share RefreshSound, which reads every toggle rather than
			// only the clicked one.
			StartCoroutine (RefreshSound ());						
		} else if (go == soundBN2.gameObject) {
			StartCoroutine (RefreshSound ());						
		} else if (go == actorvoiceBN.gameObject) {
			StartCoroutine (RefreshSound ());						
		} else if (go == infoBN.gameObject) {			 			
			SDK.TryShowWeb (Global.SERVERDATA.kf);
		} else if (go == accountBN.gameObject) {
			// TW shows a service info popup. Other languages open the inherit popup with
			// setPop(1).
			if (MainGame.instance.LanguageType == (int)LanguageType.TW) {
				UIManager.Open<PopUpUI> ().SetPopUI (Localization.Get ("serviceinfodesc"));
			} else {
				UIManager.Open<InheritPopup> ().setPop (1);
			}
		} else if (go == resolutionItem.gameObject) {
			// Each resolution choice passes 0, 1 or 2 to setDesignContentScale. The toggles are
			// then re-read from the "resolution" key.
			MainGame.instance.setDesignContentScale(0);
			refreshResolutionState();
		} else if (go == resolutionItem2.gameObject) {
			MainGame.instance.setDesignContentScale(1);
			refreshResolutionState();
		} else if (go == resolutionItem3.gameObject) {
			MainGame.instance.setDesignContentScale(2);
			refreshResolutionState();

	}
	}
	IEnumerator RefreshSound ()
	{				
		// Rebuilds the mask from the toggles: the first adds 1, the second 2 and the third 4, so
		// first and third on gives 5. The local sound value, toggles and mute state are updated
		// only after the server call's coroutine finishes.
		int flagt = 0;
		if (tolstate.value) {
			flagt++;
		}
		if (tolstate2.value) {
			flagt += 2;
		}
		if (tolstate3.value) {
			flagt += 4;
		}				
		yield return StartCoroutine (new RpcUseropensound (flagt).execute ());
		Profile.Instance.userExtend.sound = flagt;		
		refreshState ();
		dataCache.Instance.setMute (Profile.Instance.userExtend.sound);		 
	}		
	
	protected override void Terminate ()
	{
		base.Terminate ();
	}
}
