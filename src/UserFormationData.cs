/*
 * A formation of up to five hero slots, hero1 to hero5, where 0 marks an empty slot. Getheros
 * lazily resolves the non-empty slots into hero objects through Profile and re-sorts them by
 * first-skill range on every read. setGrids writes a hero list back into the slots in list order
 * and clears the cache; removeHeroId and autoSetGrid rely on this after editing the list.
 */
using System.Collections.Generic;

public class UserFormationData : UserFormationDataBase
{
	/// <summary>
	/// 冒险阵容最大数量
	/// </summary>
	public static int maxCount = 5;
	/// <summary>
	/// 战报
	/// </summary>
	public static readonly int TYPE_FIHGTREPORT = -1;
	private List<UserHeroData> _getheros;

	public UserFormationData() { }

	public string getHeroStr()
	{
		string strList = string.Empty;
		for (int i = 0; i < Getheros.Count; i++)
		{
			// Produces comma-separated ids in the sorted order, with no trailing comma.
			strList += Getheros[i].id + (i >= Getheros.Count - 1 ? string.Empty : ",");
		}
		return strList;
	}

	public bool HasHero(int id)
	{
		return hero1 == id || hero2 == id || hero3 == id || hero4 == id || hero5 == id;
	}

	List<int> getGrids()
	{
		List<int> temp = new List<int>();
		temp.Add(hero1);
		temp.Add(hero2);
		temp.Add(hero3);
		temp.Add(hero4);
		temp.Add(hero5);
		return temp;
	}

	public void setGrids(List<UserHeroData> herolist)
	{
		for (int i = 0; i < maxCount; i++)
		{
			// Slots past the list's length are set to 0, and heroes beyond maxCount are dropped.
			int id = i >= herolist.Count ? 0 : herolist[i].id;
			setHeroId(i, id);
		}
		// Clearing the cache makes the next Getheros read rebuild from the slots.
		_getheros = null;
	}

	public void setHeroId(int position, int num)
	{
		if (position == 0)
		{
			hero1 = num;
		}
		if (position == 1)
		{
			hero2 = num;
		}
		if (position == 2)
		{
			hero3 = num;
		}
		if (position == 3)
		{
			hero4 = num;
		}
		if (position == 4)
		{
			hero5 = num;
		}
	}

	/// <summary>
	/// 从阵型中移除英雄
	/// </summary>
	/// <param name="herot"></param>
	public void removeHeroId(UserHeroData herot)
	{
		// Rewriting the slots after removal shifts the remaining heroes forward, so there is no
		// gap.
		Getheros.Remove(herot);
		setGrids(Getheros);
	}

	/// <summary>
	/// 自动阵型设置
	/// </summary>
	/// <param name="pro"></param>
	public void autoSetGrid(UserHeroData pro)
	{
		Getheros.Add(pro);
		setGrids(Getheros);
	}

	/// <summary>
	/// 阵型英雄列表排序，攻击距离排序
	/// </summary>
	/// <value>The getheros.</value>
	public List<UserHeroData> Getheros
	{
		get
		{
			if (_getheros == null)
			{
				_getheros = getHeros();
			}
			// Sorting on every read keeps heroes appended to the cached list in range order.
			_getheros.Sort(HeroFormationSort);
			return _getheros;
		}
		set
		{
			_getheros = value;
		}
	}

	List<UserHeroData> getHeros()
	{
		List<UserHeroData> outCome = new List<UserHeroData>();
		List<int> grids = getGrids();
		for (int i = 0; i < grids.Count; i++)
		{
			if (grids[i] > 0)
			{
				// Empty slots are skipped, so the list may hold fewer than five heroes.
				outCome.Add(Profile.Instance.getHeroDataById(grids[i]));
			}
		}
		return outCome;
	}

	public static int HeroFormationSort(UserHeroData a, UserHeroData b)
	{
		// Orders by the range of each hero's first owned skill, shortest first.
		int aRange = a.getOwnSkills()[0].range;
		int bRange = b.getOwnSkills()[0].range;
		if (aRange > bRange)
		{
			return 1;
		}
		else if (aRange < bRange)
		{
			return -1;
		}
		return 0;
	}

	public int GetFightNum()
	{
		int result = 0;
		foreach (UserHeroData item in Getheros)
		{
			// Sums battleNum over the heroes in the formation.
			result += item.battleNum;
		}
		return result;
	}

	public bool SelectedSame(UserFormationData newt)
	{
		if (newt.talentPageId != talentPageId)
		{
			return false;
		}
		List<int> a = newt.getGrids();
		List<int> b = getGrids();
		// Compares slot by slot, so the same heroes in different slots count as different.
		for (int i = 0; i < a.Count; i++)
		{
			if (a[i] != b[i])
			{
				return false;
			}
		}
		return true;
	}
}
