using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Shown after a hero's star-up: the hero at the old and the new star, and its five main
/// attributes before and after.
/// </summary>
public class StarupPopup : BaseStarupPopup, IModal
{
	private const int MAX_STAR = 5;

	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.SHOW);
		closeBN.text = Localization.Get("okBN");
		attrGroup.hideNullItem = true;
		attrGroup.GetChildrenFromTransfrom();
		attrGroup.onContentUpdate = setAttrLine;
	}

	/// <summary>
	/// Waits for the star-up effect, then opens the popup; oldAttr holds attributes 0-4 before.
	/// </summary>
	public static IEnumerator Begin(UserHeroData hero, float[] oldAttr)
	{
		yield return new WaitForSeconds(0.5f);
		UIManager.Open<StarupPopup>().show(hero, oldAttr);
	}

	private void show(UserHeroData hero, float[] oldAttr)
	{
		heroIcon1.setData(hero);
		heroIcon2.setData(hero);
		heroStar1.Set(MAX_STAR, hero.star - 1);
		heroStar2.Set(MAX_STAR, hero.star);
		List<string> lines = new List<string>();
		for (int i = 0; i < oldAttr.Length; i++)
		{
			lines.Add(attrLine(Localization.Get("property" + i), oldAttr[i], hero.allattr[i]));
		}
		attrGroup.setData((ICollection)lines);
	}

	/// <summary>"name: old -> new", e.g. "HP: 1200 -> 1350".</summary>
	public static string attrLine(string name, float before, float after)
	{
		return name + ": " + Mathf.RoundToInt(before) + " -> [66FF33]" + Mathf.RoundToInt(after) + "[-]";
	}

	/// <summary>Writes one attribute line into an attrGroup cell's txt1 label.</summary>
	public static void setAttrLine(UIGroup group, GameObject cell, object data)
	{
		UILabel label = ObjectUtil.Find<UILabel>("txt1", cell.transform);
		if (label != null)
		{
			label.text = data as string;
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBN.gameObject)
		{
			UIManager.Close(this);
		}
	}
}
