using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Shown after a hero's rank-up: health and power before and after, the skill the new rank opens,
/// and on close the materials the removed equipment gave back.
/// </summary>
public class RankupPopup : BaseRankupPopup, IModal
{
	private List<ItemData> returned;

	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.SHOW);
		closeBN.text = Localization.Get("okBN");
		attrGroup.hideNullItem = true;
		attrGroup.GetChildrenFromTransfrom();
		attrGroup.onContentUpdate = StarupPopup.setAttrLine;
	}

	/// <summary>
	/// Waits for the rank-up effect, then opens the popup. oldHp and oldBattleNum are the values
	/// before the rank-up; newSkill says a new skill opened.
	/// </summary>
	public static IEnumerator Begin(UserHeroData hero, float oldHp, int oldBattleNum, bool newSkill, List<ItemData> items)
	{
		yield return new WaitForSeconds(0.5f);
		UIManager.Open<RankupPopup>().show(hero, oldHp, oldBattleNum, newSkill, items);
	}

	private void show(UserHeroData hero, float oldHp, int oldBattleNum, bool newSkill, List<ItemData> items)
	{
		returned = items;
		heroImg1.spriteName = heroImg2.spriteName = hero.GetheroInfo().icon;
		attrGroup.setData((ICollection)new List<string>()
		{
			StarupPopup.attrLine(Localization.Get("property0"), oldHp, hero.allattr[0]),
			StarupPopup.attrLine(Localization.Get("heropower"), oldBattleNum, hero.battleNum),
		});
		List<SkillInfoData> skills = hero.getOwnSkills();
		skillSpt.gameObject.SetActive(newSkill && skills.Count > 0);
		if (newSkill && skills.Count > 0)
		{
			SkillInfoData skill = skills[skills.Count - 1];
			skillTxt.text = skill.GetName();
			skillDescTxt.text = skill.GetDesc();
			skillIcon.SetIcon(skill);
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBN.gameObject)
		{
			UIManager.Close(this);
			if (returned != null && returned.Count > 0)
			{
				new Award(returned, null).getAward(1, Localization.Get("herorankaward"));
			}
		}
	}
}
