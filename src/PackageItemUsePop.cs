using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Uses a bag item (an experience potion and the like) on a hero: the list shows the heroes and a
/// click on one uses one item on it. Opened with the item through OpenWith.
/// </summary>
public class PackageItemUsePop : BasePackageItemUsePop, IInitData<UserStoreData>, IModal
{
	public static PackageItemUsePop instance;

	/// <summary>Set by UserHeroData when a use levelled a hero up; the next refresh shows it.</summary>
	public bool checkLevelUp = false;

	private UserStoreData item;
	private UserHeroData lastHero;
	private List<UserHeroData> heroes = new List<UserHeroData>();

	protected override void Initialite()
	{
		instance = this;
		base.Initialite(UIBase.HomeButtonType.SHOW);
		list.onContentClick += OnContentClick;
	}

	public void InitData(UserStoreData data)
	{
		item = data;
		heroes = new List<UserHeroData>(Profile.Instance.userHero);
		heroes.Sort((a, b) => b.level != a.level ? b.level.CompareTo(a.level) : a.id.CompareTo(b.id));
		list.setData(heroes, true);
		refresh();
	}

	/// <summary>
	/// Redraws after a use: the count left, the cells, and the level-up mark; closes when the
	/// item is used up.
	/// </summary>
	public void refresh()
	{
		int left = Profile.Instance.GetOwnNum(1, item.GetID());
		lineTxt.text = string.Format(Localization.Get("packageItemUsePopTip1"), item.GetName(), left);
		list.setData(heroes, true);
		if (checkLevelUp && lastHero != null)
		{
			checkLevelUp = false;
			GameObject cell = list.getItem(lastHero);
			if (cell != null)
			{
				Function.showParticle("UI_wujiangjinhua", cell, 1).Play(1.5f, true);
			}
		}
		if (left <= 0)
		{
			UIManager.Close(this);
		}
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
		int need = CorpLevelInfoData.GetLevelExpHero(hero.level);
		ObjectUtil.Find<UILabel>("expTxt", t).text = hero.exp + "/" + need;
		Util.SetSliderBar(ObjectUtil.Find<UISlider>("expBar", t), need <= 0 ? 1f : (float)hero.exp / need);
	}

	protected override void OnContentClick(UILoopDraggablePanel panel, GameObject go, GameObject target)
	{
		UserHeroData hero = list.getData(go) as UserHeroData;
		if (hero == null)
		{
			return;
		}
		// A hero cannot pass the player's own level.
		if (hero.level >= Profile.Instance.user.level)
		{
			DelayPlaySound.playSoundNow(18);
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("packageItemUsePopTip3"));
			return;
		}
		lastHero = hero;
		new RpcStoreuseequip(item.GetID(), 1, hero).GetRequest();
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBtn.gameObject)
		{
			UIManager.Close(this);
		}
	}

	protected override void Terminate()
	{
		list.onContentClick -= OnContentClick;
		instance = null;
		base.Terminate();
	}
}
