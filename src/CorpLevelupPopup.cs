/*
 * Fills a level-up popup that sets the previous corp level's values beside the new level's and
 * lists the systems that unlock at the new level. Call refresh with the new level after the popup
 * opens. Closing may first open a comment prompt. Terminate then asks the campaign panel to
 * refresh, if one exists.
 */
using UnityEngine;

public class CorpLevelupPopup : BaseCorpLevelupPopup, IForward, IModal
{
	protected override void Initialite ()
	{
		base.Initialite (UIBase.HomeButtonType.SHOW);
		okBN.text = Localization.Get ("okBN");			
	}
	
	public void refresh (int curlv)
	{
		DelayPlaySound.playSoundNow (13);

		// Level info is fetched with curlv - 1. Its level field fills the "before" column. Its
		// getStrength is subtracted from current energy to show energy before the level-up: e.g.
		// curlv 5, energy 80 and getStrength 10 show 70 then 80.
		CorpLevelInfoData levelInfo = CorpLevelInfoData.GetLevelInfo (curlv - 1);
		t1.text = Localization.Get ("corpLevelupt1");
		pnum1.text = string.Empty + levelInfo.level;
		pnum4.text = pnum1.text;
		tnum1.text = curlv + string.Empty;
		tnum4.text = tnum1.text;
		t2.text = Localization.Get ("corpLevelupt2");
		pnum2.text = string.Empty + (Profile.Instance.user.GetCurEnergy () - levelInfo.getStrength);
		tnum2.text = Profile.Instance.user.GetCurEnergy () + string.Empty;
		t3.text = Localization.Get ("corpLevelupt3");
		tnum3.text = levelInfo.strength + string.Empty;
		// The previous strength comes from the entry fetched with curlv - 2. When curlv is 2 or
		// lower, the literal 60 is shown instead.
		pnum3.text = string.Empty + (curlv > 2 ? CorpLevelInfoData.GetLevelInfo (curlv - 2).strength : 60);
		t4.text = Localization.Get ("corpLevelupt4");
		string str = string.Empty;
		// Collects the name of every system whose open level equals curlv, each followed by a
		// space. The sworn and mine entries are listed only when their global flags are set. An
		// empty result hides the unlock row.
		foreach (SystemOpenInfoData unit in StaticData.Instance.systemOpenDictionary.Values) {
			if (unit.level == curlv) {
				if (unit.id == Global.FUNCTYPE_SWORN) {
					if (Global.swornFlag) {
						str += Localization.Get ("systemId" + unit.id) + " ";
					}					
				} else if (unit.id == Global.FUNCTYPE_MINE) {
					if (Global.mineFlag) {
						str += Localization.Get ("systemId" + unit.id) + " ";
					}	
				} else {
					str += Localization.Get ("systemId" + unit.id) + " ";
				}
				
			}
		}
		cell5.gameObject.SetActive (str != string.Empty);
		// The OK button sits at y -175 when the unlock row is visible and at -150 when it is not.
		Function.SetLocalPostionY (okBN.transform, (cell5.gameObject.activeSelf) ? -175 : -150);
		funcopenTxt.text = string.Format (Localization.Get ("corpLevelupt5"), str);
	}
	
	protected override void ButtonClickHandler (GameObject go)
	{
		if (go == closeBN.gameObject || go == okBN.gameObject) {
			// Both the close and OK buttons close the popup. Only in the SEA language with
			// evaluateFlag set may the comment prompt open first.
			if (MainGame.instance.LanguageType == (int)LanguageType.SEA && Global.evaluateFlag) {
				showEvaluate ();
			}	
			UIManager.Close (this);
		}
	}
	
	void showEvaluate ()
	{
		// The comment prompt opens at exactly level 10. At levels 11 to 14 it opens only if the
		// "commentguide" pref was never written. Writing the key stops repeats above 10, though
		// level 10 itself opens it each time.
		int lv = Profile.Instance.user.level;
		if (lv < 15) {
			if (lv == 10 || (lv > 10 && !PlayerPrefs.HasKey ("commentguide"))) {
				UIManager.Open<CommentPopup> ();
				PlayerPrefs.SetInt ("commentguide", 1);
				PlayerPrefs.Save ();
			}
		
		}
		
	}
	
	protected override void Terminate ()
	{
		if (CampaignPanel.Instance) {
			CampaignPanel.Instance.refresh ();
		}
		
		base.Terminate ();
	}
}
