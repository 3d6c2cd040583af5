using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A hero's soul pieces: how many are owned and needed (to gain the hero at star 0, or to reach
/// the given star), and the stages that drop them. Openers set heroId and star first.
/// </summary>
public class HeroSoulPopup : BaseHeroSoulPopup, IModal
{
	public static int heroId;
	/// <summary>The star aimed at; 0 means the hero is not owned yet.</summary>
	public static int star;

	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.SHOW);
		list.CellRenderName = "ExclusiveFromRender";
		tipTxt.text = Localization.Get("soulgettip");
		okBN2.text = Localization.Get("okBN");
		seeBN.text = Localization.Get("herosoulseebn");
		// Only a hero not owned yet can be looked at from here.
		seeBN.gameObject.SetActive(star == 0);
		refresh();
	}

	/// <summary>
	/// Redraws on regaining focus, so the count is current after a stage was played.
	/// </summary>
	protected override void OnFocusChanged(bool actived)
	{
		if (actived)
		{
			refresh();
		}
	}

	private void refresh()
	{
		HeroInfoData hero = StaticData.Instance.heroDictionary[heroId];
		EquipInfoData soul = StaticData.Instance.equipDictionary[hero.soul];
		HeroStarInfoData starInfo = hero.getHeroStar(star);
		int need = starInfo == null ? 0 : (star == 0 ? starInfo.soulNum : starInfo.soulUpNum);
		nameTxt1.text = soul.name;
		targetIcon.SetIcon(soul);
		numTxt.text = Profile.Instance.GetOwnNum(1, hero.soul) + "/" + need;
		handlerSourceUI(soul, list, nullTxt);
	}

	/// <summary>
	/// Fills a list with the stages an item drops from (its source, a comma list of challenge
	/// ids) and shows the empty text when there are none.
	/// </summary>
	public static void handlerSourceUI(EquipInfoData info, UILoopDraggablePanel list, UILabel nullTxt)
	{
		List<string> sources = new List<string>();
		if (!string.IsNullOrEmpty(info.source))
		{
			foreach (string id in info.source.Split(','))
			{
				int cid;
				if (int.TryParse(id, out cid) && StaticData.Instance.challengeInfoDictionary.ContainsKey(cid))
				{
					sources.Add(id);
				}
			}
		}
		list.setData(sources, true);
		if (nullTxt != null)
		{
			nullTxt.text = Localization.Get("soulgetnull");
			nullTxt.gameObject.SetActive(sources.Count == 0);
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == seeBN.gameObject)
		{
			HeroInfoDescPopup.userprofile = StaticData.Instance.heroDictionary[heroId].getInitHeroData();
			HeroInfoDescPopup.seeHeroMode = true;
			UIManager.Open<HeroInfoDescPopup>();
		}
		else
		{
			UIManager.Close(this);
		}
	}
}
