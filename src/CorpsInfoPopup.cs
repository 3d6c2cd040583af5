/*
 * Shows the player's profile panel: name, portrait, a formatted level/exp/id line, union
 * membership and an achievement badge. Its buttons open the related popups. The static instance is
 * set on setup and cleared in Terminate, so other code can call refresh, refreshImg or
 * refreshAchieve on the open panel.
 */
using UnityEngine;

public class CorpsInfoPopup : BaseCorpsInfoPopup, IModal
{
	public static CorpsInfoPopup instance;
	
	protected override void Initialite ()
	{
		base.Initialite (UIBase.HomeButtonType.SHOW);
		instance=this;
		setFont ();
		refresh ();
		guildBN.gameObject.SetActive(false);
		// The googleplay button is switched on only for the SEA language. For other languages it
		// keeps the prefab's state. guildBN is hidden just before this.
		if (MainGame.instance.LanguageType == (int)LanguageType.SEA) {
			googleplay.gameObject.SetActive (true);	
		}
	}
	
	private void setFont ()
	{
		settingBN.text = Localization.Get ("settingbn");		
		changeIconBN.text = Localization.Get ("cimgbn");
		changeNameBN.text = Localization.Get ("cnamebn");
		achieveBN.text = Localization.Get ("achievebn");
		helpBN.text = Localization.Get ("helppoptitle");
		invitationCodeBN.text = Localization.Get ("invitationName");		
	}
	
	public void refresh ()
	{
		UserData user = Profile.Instance.user;
		nameTxt.text = user.name;
		float exMax = CorpLevelInfoData.GetLevelExpCorps (user.level);
		string info = string.Empty;
		// The "corpsinfo" format receives, as arguments 0 to 4: level, exp, the exp cap for that
		// level, level again and user id.
		info  = string.Format (Localization.Get ("corpsinfo"), user.level, user.exp, exMax, user.level, user.id);
		refreshImg (user.imgIcon);
		// A unionId of 0 means no union. In that case the "nulltxt" string fills both the union
		// name slot and the id slot.
		bool isjoinguild=user.unionId != 0;
		if (isjoinguild) {
			info += "\n"+string.Format (Localization.Get ("guildtxt"), user.unionName, user.unionId);
		} else {
			string noneTxt = Localization.Get ("nulltxt");
			info += "\n"+string.Format (Localization.Get ("guildtxt"), noneTxt, noneTxt);
		}
		infoTxt.text = info;
		refreshAchieve ();
	}	
	
	public void refreshAchieve ()
	{
		isNew.gameObject.SetActive (MainUI.instance.achieveHotFlag);
	}
	
	public void refreshImg (string img)
	{
		heroImg.spriteName = img;
	}
	
	protected override void ButtonClickHandler (UnityEngine.GameObject go)
	{
		if (go == closeBN.gameObject) {
			UIManager.Close (this);
			PlayGuide ();
		} else if (go == changeNameBN.gameObject) {
			UIManager.Open<CorpsNamePopup> ();
		} else if (go == settingBN.gameObject) {
			UIManager.Open<CorpsSettingPopup> ();
		} else if (go == changeIconBN.gameObject) {
			UIManager.Open<CorpsIconPopup> ();
		} else if (go == achieveBN.gameObject) {
			UIManager.Open<AchieveUI> ();
		} else if (go == guildBN.gameObject) {
			// While checkLockFunc reports the union feature as locked, the click does nothing.
			// Otherwise the panel closes and the union coroutine runs on MainGame.instance rather
			// than on this closing popup.
			if(MainCity.checkLockFunc(Global.FUNCTYPE_UNION)){
				return;
			}
			UIManager.Close (this);
			MainGame.instance.StartCoroutine (Profile.Instance.userUnion.gotoUnion ());
		} else if (go == helpBN.gameObject) {
			UIManager.Open<HelpPopup> ();
		} else if (go == invitationCodeBN.gameObject) {
			UIManager.Open<InvitationCodeUI> ();
		} else if (go == googleplay.gameObject) {
			SDK.TryShowAchievements ();
		}
	}
	
	private void PlayGuide ()
	{
		// Only new-player step 1002 starts guide 1101 when the panel is closed. Any other step
		// does nothing.
		int step = Profile.Instance.userExtend.newstep;
		switch (step) {
		case 1002:
			GuideManager.StartGuide (1101);
			break;
		}
	}
	
	protected override void Terminate ()
	{	
		base.Terminate ();
		instance = null;
	}
}
