/*
 * Colosseum state, where refreshCDTimes zeroes the challenge and paid counts whose last times fall
 * on an earlier day and restamps payLastTime.
 */
using System.Collections.Generic;

public class UserColosseumData : UserColosseumDataBase
{
	public static int ARENA_NUM = 5;
	public static int ARENA_RESETCOST = 50;
	public static int ARENA_CDCOST = 50;
	public int upNum;
	public List<ItemData> highestReward;
	public UserColosseumData() { }
	public int colosseumRpcTime;

	public void refreshCDTimes()
	{
		if (!TimeUtil.IsSameDay(challengeLastTime))
		{
			challengeTimes = 0;
		}
		if (!TimeUtil.IsSameDay(payLastTime))
		{
			payTimes = 0;
			payLastTime = TimeUtil.GetNowInt();
		}
	}
}

public class UserColosseumLogData : UserColosseumLogDataBase
{
	public int sid = 0;

	public UserColosseumLogData() { }
}
