/*
 * Extra per-player state, mostly kept as delimited strings: funRemind holds comma-separated flags
 * (mail, then arena), pushFlag is split on semicolons, and buildOpen and newbieBuild hold
 * comma-separated ids. The helpers split these strings, look up or append entries and join them
 * back. Energy and campaign-reset purchases are priced by how many were already bought, and daily
 * arena counters read as zero when the user's arenaLastModify is on an earlier day.
 */
using UnityEngine;
using System.Collections.Generic;

public class UserExtendData : UserExtendDataBase
{
	public static readonly int BUYSKILL_COST = 10;
	public static readonly int BUYSKILL_NUM = 10;
	public static readonly int REMIND_mail = 1;
	public static readonly int REMIND_arena = 2;

	public UserExtendData() { }

	public static readonly int[] energycost = { 50, 50, 100, 100, 100, 200 };

	public int buyEnergyCost()
	{
		// Past the table's end the price stays 200; the first purchase costs 50, and the seventh
		// and later cost 200.
		if (energyPayTimes >= energycost.Length)
		{
			return 200;
		}
		else
		{
			return energycost[energyPayTimes];
		}
	}

	public int GetCampaignResCost(int times)
	{
		// Priced by the next purchase number: the first costs 20, the second 50, and every later
		// one 100.
		int nextTimes = times + 1;
		if (nextTimes <= 1)
		{
			return 20;
		}
		else if (nextTimes <= 2)
		{
			return 50;
		}
		else
		{
			return 100;
		}
	}

	public int getRemindFlag(int type)
	{
		if (funRemind == null)
		{
			return 0;
		}
		// An empty string reads as two zero flags, and type is 1-based; a missing or unparsable
		// entry falls into the catch and gives 0.
		string[] reminds = funRemind == string.Empty ? new string[] { "0", "0" } : funRemind.Split(',');//mail,arena
		int v = 0;
		try
		{
			v = int.Parse(reminds[type - 1]);
		}
		catch
		{
			v = 0;
		}

		return v;
	}
	
	public void setRemindFlag(int type, int flag = 0)
	{
		// A null funRemind reads as an empty list. A type beyond the list length throws IndexOutOfRange.
		string[] reminds = string.IsNullOrEmpty(funRemind) ? new string[] { "0", "0" } : funRemind.Split(',');
		reminds[type - 1] = string.Empty + flag;
		funRemind = string.Join(",", reminds);
	}

	public int getPushFlag(int d)
	{
		string[] pushs = pushFlag.Split(';');
		// A string without ';' gives 0 even if it holds a number; d is 1-based, and an empty entry
		// or a d past the end gives 0.
		if (pushFlag.IndexOf(';') == -1)
		{
			return 0;
		}
		return d <= pushs.Length && pushs[d - 1] != string.Empty ? int.Parse(pushs[d - 1]) : 0;
	}

	public string[] GetBuildingOpen()
	{
		return buildOpen.Split(',');
	}
	public bool FindBuildingOpen(string id)
	{
		string[] opens = GetBuildingOpen();
		foreach (string item in opens)
		{
			if (item == id)
			{
				return true;
			}
		}
		return false;
	}
	public void SetBuildingOpen(string id)
	{
		string[] opens = buildOpen.Split(',');
		bool hasId = false;
		// Appends the id only when it is absent, so repeated calls do not duplicate it.
		for (int i = 0; i < opens.Length; i++)
		{
			if (opens[i] == id)
				hasId = true;
		}
		List<string> temp = new List<string>(opens);
		if (!hasId)
			temp.Add(id);
		buildOpen = string.Join(",", temp.ToArray());
	}
	public bool isInGuide()
	{
		return newstep < 2024;
	}

	public GuideData GetCurrentGuideData()
	{
		return StaticData.Instance.guideDictionary.ContainsKey(newstep) ? StaticData.Instance.guideDictionary[newstep] : null;
	}

	public bool isHavedNewbieId(string NewbieId)
	{
		// A null string is treated as empty before splitting.
		string[] newbieBuilds = (newbieBuild ?? string.Empty).Split(',');
		bool idSure = false;
		for (int i = 0; i < newbieBuilds.Length; i++)
		{
			if (newbieBuilds[i] == NewbieId)
			{
				idSure = true;
			}
		}
		return idSure;
	}
	
	public void SetHavedNewbieId(string NewbieId)
	{
		string[] newbieBuilds = (newbieBuild ?? string.Empty).Split(',');
		bool hasId = false;
		for (int i = 0; i < newbieBuilds.Length; i++)
		{
			if (newbieBuilds[i] == NewbieId)
				hasId = true;
		}
		List<string> temp = new List<string>(newbieBuilds);
		if (!hasId)
			temp.Add(NewbieId);
		newbieBuild = string.Join(",", temp.ToArray());
	}

	public int GetDailyHonors()
	{
		// The user's arenaLastModify serves as the day marker for these daily counters.
		if (!TimeUtil.IsSameDay(Profile.Instance.user.arenaLastModify))
		{
			return 0;
		}
		return arenaDailyHonors;
	}

	public int GetDailyBuyed()
	{
		if (!TimeUtil.IsSameDay(Profile.Instance.user.arenaLastModify))
		{
			return 0;
		}
		return arenaDailyBuy;
	}
}
