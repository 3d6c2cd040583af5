/*
 * Builds the hero list for a tabbed panel and filters it by tab. The list holds heroes that have
 * enough souls to exchange, then owned heroes, then a divider row, then locked heroes. generList
 * assembles one master ArrayList in that fixed order. updateData shows the master list whole on
 * tab 0, or builds a filtered copy for the other hero tabs. Tab 4 hides the hero list and shows
 * the summoner-skill list instead. The list field also works as a cache: refresh sets it to null,
 * which makes the next updateData rebuild it from Profile.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HeroInfoPanel : BaseHeroInfoPanel, IPushPanel
{
	/// <summary>
	/// Mixed contents: HeroInfoData, UserHeroData, and the marker strings "null1" and "null2".
	/// HeroInfoRender draws "null1" as the divider row and "null2" as an empty cell. A null value
	/// means the list must be rebuilt.
	/// </summary>
	public ArrayList list;

	/// <summary>
	/// Copy of the profile's owned heroes in display order; generList rebuilds it every time.
	/// </summary>
	public List<UserHeroData> ownhero;

	public static HeroInfoPanel instance;

	/// <summary>
	/// Selected tab. 0 shows every hero, 4 is the summoner-skill tab, and any other value keeps
	/// only heroes whose type equals the index.
	/// </summary>
	public int currentSelectIndex;

	protected override void Initialite()
	{
		base.Initialite();
		HeroInfoPanel.instance = this;
		ownList.CellRenderName = "HeroInfoRender";
		skillList.CellRenderName = "HeroSummonSkillRender";
		setFont();
		options.onContentClick += this.TabClickHandler;
		// The summoner-skill tab stays hidden unless the first non-null entry enumerated from the
		// dictionary has an openLevel at or below the user's level; the break means later entries
		// are never checked.
		bn4gcell4.gameObject.SetActive(false);
		IEnumerator enumerator = StaticData.Instance.summonerSkillDicitonry.Values.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				SummonerSkillOpenInfoData item = (SummonerSkillOpenInfoData)enumerator.Current;
				if (null != item)
				{
					if (Profile.Instance.user.level >= item.openLevel)
					{
						bn4gcell4.gameObject.SetActive(true);
					}
					break;
				}
			}
		}
		finally
		{
			IDisposable disposable;
			if ((disposable = (enumerator as IDisposable)) != null)
			{
				disposable.Dispose();
			}
		}
		// The list is built before the skill list is hidden, so the panel opens on the hero tab
		// that currentSelectIndex names.
		this.refresh();
		skillListSpt.gameObject.SetActive(false);
		Profile.Instance.userCampaign.getRpcInitData(false);
	}

	protected override void OnFocusChanged(bool actived)
	{
		// Each time the panel regains focus, the cached list is dropped and rebuilt from current
		// Profile data.
		if (actived)
		{
			this.refresh();
		}
	}

	protected override void Terminate()
	{
		options.onContentClick -= this.TabClickHandler;
		base.Terminate();
	}

	public void refresh()
	{
		// A null list makes updateData take the generList branch.
		this.list = null;
		this.updateData();
	}

	private void setFont()
	{
		bn0gcell0.SetText(Localization.Get("heroAll"));
		bn1gcell1.SetText(Localization.Get("herotype1"));
		bn2gcell2.SetText(Localization.Get("herotype2"));
		bn3gcell3.SetText(Localization.Get("herotype3"));
		bn4gcell4.SetText(Localization.Get("herotype4"));
	}

	private void generList()
	{
		this.list = new ArrayList();
		this.ownhero = new List<UserHeroData>();
		int num = Profile.Instance.userHero.Count;
		for (int i = 0; i < num; i++)
		{
			this.ownhero.Add(Profile.Instance.userHero[i]);
		}
		// List.Sort is not stable, so during the guide the second sort decides the order and ties
		// need not keep the first sort's order.
		this.ownhero.Sort(new Comparison<UserHeroData>(UserHeroData.CompareFunc));
		if (Profile.Instance.userExtend.isInGuide())
		{
			this.ownhero.Sort(new Comparison<UserHeroData>(UserHeroData.GuideCompareFunc));
		}
		List<HeroInfoData> list = new List<HeroInfoData>();
		List<HeroInfoData> lockedHeroes = new List<HeroInfoData>();
		IEnumerator enumerator = StaticData.Instance.heroDictionary.Values.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				HeroInfoData heroInfoData = (HeroInfoData)enumerator.Current;
				// Only heroes from static data that the player does not own are considered. Their
				// soul count is stored on the static object, where CompareFunc1 reads it.
				UserHeroData heroDataById = Profile.Instance.getHeroDataById(heroInfoData.id);
				if (heroInfoData != null && heroDataById == null)
				{
					HeroStarInfoData heroStar = heroInfoData.getHeroStar(0);
					int ownNum = Profile.Instance.GetOwnNum(1, heroInfoData.soul);
					heroInfoData.ownsoul = ownNum;
					// Enough souls for star 0 puts the hero in the exchangeable group. Fewer souls
					// puts it in the locked group, but only when showClose is 0; otherwise the
					// hero is left out.
					if (ownNum >= heroStar.soulNum)
					{
						list.Add(heroInfoData);
					}
					else if (heroInfoData.showClose == 0)
					{
						lockedHeroes.Add(heroInfoData);
					}
				}
			}
		}
		finally
		{
			IDisposable disposable;
			if ((disposable = (enumerator as IDisposable)) != null)
			{
				disposable.Dispose();
			}
		}
		list.Sort(new Comparison<HeroInfoData>(this.CompareFunc1));
		lockedHeroes.Sort(new Comparison<HeroInfoData>(this.CompareFunc1));
		this.list.AddRange(list.ToArray());
		this.list.AddRange(this.ownhero.ToArray());
		// Keeps the divider pair on even positions. With 5 entries, "null2" pads the list to 6,
		// "null1" and "null2" land at indices 6 and 7, and locked heroes start at 8.
		if (this.list.Count % 2 != 0)
		{
			this.list.Add("null2");
		}
		this.list.Add("null1");
		this.list.Add("null2");
		this.list.AddRange(lockedHeroes.ToArray());
		// list is now non-null, so this call takes the display branch and does not call generList
		// again.
		this.updateData();
	}

	/// <summary>
	/// Sorts heroes with more owned souls first; on equal souls, the lower initialStar comes first.
	/// For example, 30 souls sorts before 10, and with equal souls star 1 sorts before star 3.
	/// </summary>
	public int CompareFunc1(HeroInfoData a, HeroInfoData b)
	{
		if (a.ownsoul < b.ownsoul)
		{
			return 1;
		}
		if (a.ownsoul > b.ownsoul)
		{
			return -1;
		}
		if (a.initialStar > b.initialStar)
		{
			return 1;
		}
		if (a.initialStar < b.initialStar)
		{
			return -1;
		}
		return 0;
	}

	private void updateData()
	{
		// Without the tab control, nothing happens and the list is not built either.
		if (options == null)
		{
			return;
		}
		options.SetSelected(this.currentSelectIndex);
		if (this.list == null)
		{
			this.generList();
		}
		else if (this.currentSelectIndex == 0)
		{
			this.ownList.setData(this.list, true);
			this.ownList.callBack = new Action(this.PlayGuide);
		}
		else
		{
			// Builds the filtered copy. The first marker string met, whether the odd-count padding
			// or "null1", re-pads the list to the filtered count. Later strings fail the flag and
			// match neither hero type, so they are dropped. Example: 3 matching heroes before the
			// marker get padded to 4, then "null1" lands at 4 and "null2" at 5.
			ArrayList arrayList = new ArrayList();
			bool flag = true;
			for (int i = 0; i < this.list.Count; i++)
			{
				object obj = this.list[i];
				if (obj is string && flag)
				{
					if (arrayList.Count % 2 != 0)
					{
						arrayList.Add("null2");
					}
					arrayList.Add("null1");
					arrayList.Add("null2");
					flag = false;
				}
				else if (obj is UserHeroData)
				{
					UserHeroData userHeroData = obj as UserHeroData;
					if (userHeroData.GetheroInfo().type == this.currentSelectIndex)
					{
						arrayList.Add(userHeroData);
					}
				}
				else if (obj is HeroInfoData)
				{
					HeroInfoData heroInfoData = obj as HeroInfoData;
					if (heroInfoData.type == this.currentSelectIndex)
					{
						arrayList.Add(heroInfoData);
					}
				}
			}
			this.ownList.setData(arrayList, true);
		}
	}

	/// <summary>
	/// The skill list gets every summoner-skill entry from static data, with no filtering.
	/// </summary>
	private void updateSummonSkillData()
	{
		options.SetSelected(this.currentSelectIndex);
		this.ownList.gameObject.SetActive(false);
		this.skillList.setData(StaticData.Instance.summonerSkillDicitonry.Values, true);
		this.skillList.callBack = new Action(this.PlayNewbieGuide);
	}

	public void PlayNewbieGuide()
	{
		Profile.Instance.PlayNewbieGuide(3001);
	}

	/// <summary>
	/// Set as the hero list callback on tab 0. It starts the next guide step only at two specific
	/// newstep values.
	/// </summary>
	public void PlayGuide()
	{
		int newstep = Profile.Instance.userExtend.newstep;
		if (newstep == 2002)
		{
			GuideManager.StartGuide(2003);
		}
		if (newstep == 2017)
		{
			GuideManager.StartGuide(2018);
		}
	}

	/// <summary>
	/// Searches only the cells currently created by ownList. It returns null when no cell shows
	/// that hero id; marker cells have a null profile and are skipped.
	/// </summary>
	public GameObject getHeroRenderObject(int id)
	{
		List<GameObject> list = this.ownList.getItemList();
		foreach (GameObject current in list)
		{
			HeroInfoRender component = current.GetComponent<HeroInfoRender>();
			if (component.profile != null && component.profile.id == id)
			{
				return current;
			}
		}
		return null;
	}

	public void TabClickHandler(UIGroup content, GameObject gameObj)
	{
		base.ButtonClickHandler(gameObj);
		// Clicking the tab that is already selected does nothing. Switching tabs resets the scroll
		// to the top.
		if (this.currentSelectIndex != content.selectIndex)
		{
			this.scrollBar.value = 0f;
			this.currentSelectIndex = content.selectIndex;
			if (content.selectIndex == 4)
			{
				this.ownList.gameObject.SetActive(false);
				this.skillListSpt.gameObject.SetActive(true);
				this.updateSummonSkillData();
			}
			else
			{
				this.skillListSpt.gameObject.SetActive(false);
				this.ownList.gameObject.SetActive(true);
				this.updateData();
			}
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == this.ruleBN.gameObject)
		{
			// Tabs below 4 show the hero rules; the skill tab shows the summoner-skill rules.
			if (this.currentSelectIndex < 4)
			{
				UIManager.Open<RulePopup>().setText(Localization.Get("heroRuleTitle"), Localization.Get("heroRuleDesc"));
			}
			else
			{
				UIManager.Open<RulePopup>().setText(Localization.Get("herotype4") + Localization.Get("arenarule"), Localization.Get("summonskillrule"));
			}
		}
		else if (go == this.closeBN.gameObject)
		{
			UIManager.Close(this);
		}
	}
}
