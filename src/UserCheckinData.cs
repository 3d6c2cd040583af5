/*
 * Derives the monthly sign-in calendar from count (days signed), status (today's claim state) and
 * awardTimes. GetSignDatas caches this month's SignInInfoData entries from static data.
 * GetSignOver and GetSignAble compare each entry's sequence with currentAwardNum to mark it
 * claimed or claimable, and both read signs.Count, so GetSignDatas must run first.
 */
using System.Collections.Generic;

public class UserCheckinData : UserCheckinDataBase
{
	public int awardTimes;

	public int doubleCondition;

	/// <summary>
	/// 当月的签到数据
	/// </summary>
	List<SignInInfoData> signs;

	public UserCheckinData() { }

	/// <summary>
	/// 获取当月的签到数据
	/// </summary>
	/// <returns>The sign datas.</returns>
	public List<SignInInfoData> GetSignDatas()
	{
		// Built only once, so the list keeps the month that was current at the first call.
		if (signs == null)
		{
			signs = new List<SignInInfoData>();//初始化
			foreach (KeyValuePair<object, SignInInfoData> item in StaticData.Instance.signDictionary)
			{
				if (item.Value.month == month)
				{
					signs.Add(item.Value);
				}
			}
		}
		return signs;
	}

	public bool GetSignVisible(SignInInfoData item)
	{
		if (item.sequence != currentAwardNum()) return false;
		if (status == 0)
			return true;
		return false;
	}

	public bool GetSignOver(SignInInfoData item)
	{
		doubleCondition = item.doubleCondition;
		// A fully signed month marks every entry as over; with count at zero no entry is.
		if (count >= signs.Count)
		{
			return true;
		}
		else if (count <= 0)
		{
			return false;
		}
		else if (item.sequence < currentAwardNum())
		{
			return true;
		}
		else if (item.sequence > currentAwardNum())
		{
			return false;
		}
		else if (item.sequence == currentAwardNum())
		{
			// The current day counts as done after one claim, or after two when it allows a double
			// claim; for example, doubleCondition 3 needs status 2.
			return item.doubleCondition > 0 ? status == 2 : status == 1 ;
		}
		return false;
	}

	public bool GetSignAble(SignInInfoData item,bool flag=false)
	{
		doubleCondition = item.doubleCondition;
		if (item.sequence != currentAwardNum())//不是当天的任务
		{
			return false;
		}
		else if (count >= signs.Count)//全部签完了
		{
			return false;
		}
		else
		{
			if (item.doubleCondition == 0)//不可双倍
			{
				return status == 0;
			}
			else
			{
				// A VIP-qualified player may still claim while status is 0 or 1, which covers both
				// the normal claim and the bonus claim.
				if (Profile.Instance.user.vipLevel >= item.doubleCondition)
				{
					return (awardTimes == 1 || awardTimes == 0) && (status == 1 || status == 0);
				}
				else
				{
					if (status == 0)
					{
						return true;
					}
					else
					{
						// Unless flag is set, a lower-VIP player who has already claimed once gets
						// a tip with the required VIP level; LanguageType 2 shows the level taken
						// from vipInfoDictionary instead.
						if (!flag)
							if (MainGame.instance.LanguageType == 1||MainGame.instance.LanguageType==3)
							UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("signTip1"), item.doubleCondition));
						else if (MainGame.instance.LanguageType == 2)
							UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("signTip2"), StaticData.Instance.vipInfoDictionary[item.doubleCondition].JapanVipLv));
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// 当前的签到的天
	/// </summary>
	/// <returns></returns>
	public int currentAwardNum()
	{
		// Status 0 means today is unclaimed, so today's sequence is count + 1; count 4 gives day 5
		// with status 0 and day 4 otherwise.
		if (status == 0)
		{
			return count + 1;
		}
		else
		{
			return count;
		}
	}

	public bool TodayHasChecked()
	{
		if (checkin <= 0)
		{
			return false;
		}
		// checkin is read as digits: the first four give the year, the next two the month, the
		// next two the day.
		string s = checkin.ToString();
		int year = int.Parse(s.Substring(0, 4));
		int m = int.Parse(s.Substring(4, 2));
		int day = int.Parse(s.Substring(6, 2));
		return TimeUtil.IsSameDay(new System.DateTime(year, m, day));
	}

	public bool isDoubleCheck(SignInInfoData item)
	{
		return item.doubleCondition > 0 && Profile.Instance.user.vipLevel >= item.doubleCondition;
	}

	public int GetMaxSignTime(SignInInfoData item)
	{
		// Double-eligible days allow two claims; all other days allow one.
		return isDoubleCheck(item) ? 2 : 1;
	}
}
