using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Picks a hero for the screen that opened it (enchant, rune, sworn or exclusive weapon): the
/// list shows the player's heroes and a click hands the hero over and closes.
/// </summary>
public class EnchantHeroPop : BaseEnchantHeroPopup, IModal
{
	public static EnchantHeroPop instance;

	protected override void Initialite()
	{
		instance = this;
		base.Initialite(UIBase.HomeButtonType.SHOW);
		tipTxt.text = Localization.Get("enchantChooseHero");
		myHeroList.onContentClick += OnContentClick;
		List<UserHeroData> heroes = new List<UserHeroData>(Profile.Instance.userHero);
		heroes.Sort((a, b) => b.battleNum.CompareTo(a.battleNum));
		myHeroList.setData(heroes, true);
	}

	protected override void OnContentUpdate(UILoopDraggablePanel panel, GameObject go, object data)
	{
		UserHeroData hero = data as UserHeroData;
		if (hero == null)
		{
			return;
		}
		Transform t = go.transform;
		ObjectUtil.Find<UIHeroIcon>("heroIcon", t).setData(hero);
		ObjectUtil.Find<UILabel>("nameTxt", t).text = hero.GetheroInfo().name;
		ObjectUtil.Find<UILabel>("lvTxt", t).text = "Lv." + hero.level;
	}

	protected override void OnContentClick(UILoopDraggablePanel panel, GameObject go, GameObject target)
	{
		UserHeroData hero = myHeroList.getData(go) as UserHeroData;
		if (hero == null)
		{
			return;
		}
		UIManager.Close(this);
		handOver(hero);
	}

	/// <summary>
	/// Gives the hero to the nearest open screen below that picks heroes.
	/// </summary>
	private static void handOver(UserHeroData hero)
	{
		for (int i = UIManager.UIBaseList.Count - 1; i >= 0; i--)
		{
			UIBase ui = UIManager.UIBaseList[i];
			if (ui is EnchantUI)
			{
				EnchantUI enchant = (EnchantUI)ui;
				enchant.currentHero = hero;
				enchant.refresh();
				return;
			}
			if (ui is RuneUI)
			{
				RuneUI rune = (RuneUI)ui;
				rune.currentHero = hero;
				rune.refreshHero();
				return;
			}
			if (ui is SwornUI)
			{
				SwornUI sworn = (SwornUI)ui;
				sworn.currentHero = hero;
				sworn.refresh();
				return;
			}
			if (ui is ExclusivePanel)
			{
				((ExclusivePanel)ui).refreshHero(hero);
				return;
			}
		}
	}

	protected override void Terminate()
	{
		myHeroList.onContentClick -= OnContentClick;
		instance = null;
		base.Terminate();
	}
}
