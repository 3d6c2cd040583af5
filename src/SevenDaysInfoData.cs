/*
 * Tracks seven-day login rewards against totalLoginReward, a comma-separated list of day ids.
 * getIds parses it, and hasFlag and checkGetAwardOver test it.
 */
using System;
using System.Collections.Generic;





/// <summary>
/// seven_day
/// </summary>
public class SevenDaysInfoData : SevenDaysInfoDataBase
{
    public SevenDaysInfoData()
    {
    }

	public List<ItemData> getAwardList()
	{
		return StaticData.Instance.getChestListAwards(this.award);
	}

	public static List<int> getIds()
	{
		List<int> resibb = new List<int>();
		string[] tt = Profile.Instance.userExtend.totalLoginReward.Split(new char[] {','});
		foreach (string t in tt)
		{
			// Entries that fail to parse, such as empty ones, are silently dropped.
			try
			{
				resibb.Add(int.Parse(t));
			}
			catch(Exception e)
			{

			}
		}
		return resibb;
	}

	public static bool hasFlag()
	{
		List<int> loginAwardIds = SevenDaysInfoData.getIds();

		// Days reached are capped at the table's row count, and any reached day missing from the
		// list returns true. 3 days with "1,3" returns true at day 2.
		int curday = UnityEngine.Mathf.Min(Profile.Instance.userExtend.totalLoginDays, StaticData.Instance.SevenDayDicionary.Values.Count);
		for (int i = 0; i < curday; i++)
		{
			int temp = loginAwardIds.Find(delegate(int item) {
				return item==i+1;
			});
			if (temp <= 0)
			{
				return true;
			}
		}
		return false;
	}

	public bool checkGetAwardOver()
	{
		List<int> loginAwardIds  = SevenDaysInfoData.getIds();

		foreach (int t in loginAwardIds)
        {
			if (t == this.id)
			{
				return true;
			}
        }
		return false;
		
	}
	
	
}
