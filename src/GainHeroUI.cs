using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows a newly gained hero: first its card (name, stars, skills; okBtn2 goes on), then its model
/// with name and voice actor (okBtn closes). A hero already owned comes as soul pieces, which the
/// exchange label says.
/// </summary>
public class GainHeroUI : BaseGainHeroUI, IForward, IModal
{
	private const float CARD_SHOW_TIME = 2.5f;

	/// <summary>True once the screen has been closed; waitForClose waits for it.</summary>
	public bool close = false;
	/// <summary>Runs once when the screen closes.</summary>
	public Action OnQuit;

	protected override void Initialite()
	{
		base.Initialite();
		okBtn.text = Localization.Get("okBN");
		okBtn2.text = Localization.Get("okBN");
		titleLabel.text = Localization.Get("gainherotitle");
		skillIconShow.GetChildrenFromTransfrom();
		showCard(false);
	}

	/// <summary>
	/// Shows the hero of a reward item (item type 2); showCard starts on the card view.
	/// </summary>
	public void refresh(ItemData item, bool showCard)
	{
		setHero(item.getHero(), Profile.Instance.getHeroDataById(item.GetID()) != null);
		this.showCard(showCard);
	}

	/// <summary>
	/// Same for a hero record; isNew false says the hero was already owned.
	/// </summary>
	public void getRefresh(UserHeroData userHero, bool showCard, bool isNew)
	{
		setHero(userHero.GetheroInfo(), !isNew || Profile.Instance.userHero.Contains(userHero));
		this.showCard(showCard);
	}

	private void setHero(HeroInfoData info, bool owned)
	{
		heroName.text = info.name;
		nameTxt2.text = info.name;
		peiyinTxt.text = string.IsNullOrEmpty(info.voiceActor) ? string.Empty : "CV: " + info.voiceActor;
		heroStar1.Set(info.initialStar, info.initialStar);
		heroCard.mainTexture = Util.GetImgMap(HeroInfoData.getArenaCard(info.icon));
		heroRender.data = info.res;
		// An owned hero turns into the soul pieces its initial star is worth.
		exchangeLabel.gameObject.SetActive(owned);
		if (owned)
		{
			HeroStarInfoData star = info.getHeroStar();
			exchangeLabel.text = string.Format(Localization.Get("gainheroexchange"), star == null ? 0 : star.soulNum);
		}
		List<SkillInfoData> skills = string.IsNullOrEmpty(info.skillId) ? new List<SkillInfoData>() : SkillInfoData.generSkillData(info.skillId);
		for (int i = 0; i < skillIconShow.items.Count; i++)
		{
			GameObject cell = skillIconShow.items[i];
			cell.SetActive(i < skills.Count);
			UISprite icon = cell.GetComponent<UISprite>();
			if (icon != null && i < skills.Count)
			{
				icon.spriteName = skills[i].icon;
			}
		}
	}

	private void showCard(bool card)
	{
		startGroup.gameObject.SetActive(card);
		staticGroup.gameObject.SetActive(!card);
	}

	/// <summary>
	/// Plays the gain: the card for a moment, then the model.
	/// </summary>
	public void startCoro()
	{
		StartCoroutine(play());
	}

	private IEnumerator play()
	{
		showCard(true);
		yield return new WaitForSeconds(CARD_SHOW_TIME);
		showCard(false);
	}

	public IEnumerator waitForClose()
	{
		while (!close)
		{
			yield return null;
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == okBtn2.gameObject)
		{
			showCard(false);
		}
		else if (go == okBtn.gameObject)
		{
			UIManager.Close(this);
		}
	}

	protected override void Terminate()
	{
		close = true;
		Action quit = OnQuit;
		OnQuit = null;
		if (quit != null)
		{
			quit();
		}
		base.Terminate();
	}
}
