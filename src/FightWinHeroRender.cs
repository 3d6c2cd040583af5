/*
 * Fills one hero cell on the victory screen with the hero icon, level label and experience bar.
 * OnDataChange sets the starting fill from the hero's current exp. If
 * FightWinResultUI.instance.heroexps is positive, it starts expShow. expShow raises the level
 * while the carried exp covers the current level's requirement. The level is capped by the corps
 * level text on FightWinResultUI, and each step's bar movement is tweened through handlerBar into
 * OnUpdateTween.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FightWinHeroRender : UITemplate
{
	private UISprite heroexpbar;
	private UIHeroIcon heroIcon;
	private UINumberTween heroexpTxt;
	private UserHeroData info;
	private UILabel lvTxt;
	
	protected override void Initialite()
	{
		base.Initialite();
		
		heroIcon = ObjectUtil.Find("heroIcon", transform).GetComponent<UIHeroIcon>();
		heroexpbar = ObjectUtil.Find("heroexpbar", transform).GetComponent<UISprite>();
		heroexpTxt = ObjectUtil.Find("heroexpTxt", transform).GetComponent<UINumberTween>();
		lvTxt = ObjectUtil.Find("lvTxt", transform).GetComponent<UILabel>();
		heroIcon.gameObject.SetActive(false);
	}
	
	protected override void OnDataChange(object pro)
	{
		info = pro as UserHeroData;
		heroIcon.setData(info);
		heroexpTxt.setValue(FightWinResultUI.instance.heroexps, true, 0.5f);
		// The float cast keeps the fraction from being truncated by integer division.
		heroexpbar.fillAmount = (float)info.exp / CorpLevelInfoData.GetLevelExpHero(info.level);
		lvTxt.text =  info.level.ToString();
		if (FightWinResultUI.instance.heroexps > 0)
		StartCoroutine(expShow(info, FightWinResultUI.instance.heroexps));
		heroIcon.gameObject.SetActive(true);
	}

	void OnUpdateTween(float value)
	{
		heroexpbar.fillAmount = value;
	}

	void handlerBar(int lv, float currentexp, float startshow)
	{
		iTween.ValueTo(gameObject, iTween.Hash("from", startshow, "to", currentexp / CorpLevelInfoData.GetLevelExpHero(lv), "time", 0.6f, "onupdate", "OnUpdateTween", "onupdatetarget", gameObject));
	}
	public IEnumerator expShow(UserHeroData hero, int addexp)
	{
		float currentexp = hero.exp + addexp;
		int lv = hero.level;
		handlerBar(lv, currentexp, heroexpbar.fillAmount);
		yield return new WaitForEndOfFrame();
		bool levelup = false;
		// The cap comes from the parent's lvTxt. corpShow fills the hero list only after its own
		// level loop, so on that path this text already holds the final corps level.
		int vv = int.Parse(FightWinResultUI.instance.lvTxt.text);
		// Example: exp 80 plus 50 gives 130. If level 5 needs 100 and the cap is 6, the loop moves
		// to level 6 with 30 exp, then stops because 7 is over the cap.
		while (lv + 1 <= vv && currentexp >= CorpLevelInfoData.GetLevelExpHero(lv))
		{
			lv++;
			levelup = true;
			lvTxt.text = lv.ToString();
			currentexp -= CorpLevelInfoData.GetLevelExpHero(lv - 1);
			handlerBar(lv, currentexp, 0);
			yield return new WaitForSeconds(0.1f);
		}

		if (levelup)
		{
			ParticlesControl effect = Function.showParticle("UI_wujiangshengji", heroIcon.iconImg.gameObject, 5, "UI");
			effect.Play(2.0f, true);
		}
		yield return new WaitForEndOfFrame();

		// If exp still covers the requirement after the loop, the cap stopped the climb, and the
		// leveluprunning2 tip is shown.
		if (currentexp >= CorpLevelInfoData.GetLevelExpHero(lv))
		{
			RunningTipMgr.showFrom(Localization.Get("leveluprunning2"), heroIcon.gameObject, 1);
		}
	}
	
	protected override void OnCellDestroyed()
	{
		heroIcon = null;
		heroexpbar = null;
		heroexpTxt = null;
		lvTxt = null;
		base.OnCellDestroyed();
	}
}
