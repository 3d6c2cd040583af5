/*
 * Player account data with regenerating energy and skill points and zero-clamped currencies.
 * Energy and skill points are each stored as a value plus a timestamp (energyUgt, skillPointUgt).
 * GetCur* derives the current amount from elapsed time, and ReCalu* folds it into the stored value
 * and advances the stamp. Add* calls ReCalu* before applying a change, and the currency adders
 * refresh whichever UI panels are open.
 */
using UnityEngine;

public class UserData : UserDataBase
{
	public static readonly int NAME_CHANGECOST = 10000;
	public static readonly int ENERGY_BUYPOINT = 140;
	public int heroNumLevelInv = 20;

	public UserData() { }

	public string imgIcon
	{
		get { return imgurl == string.Empty ? "hero_1" : imgurl; }
	}

	public VipInfoData getVip()
	{
		VipInfoData vipInfoData = null;
		if (StaticData.Instance.vipInfoDictionary.TryGetValue(vipLevel, out vipInfoData))
		{
			return vipInfoData;
		}
		else
		{
			return null;
		}
	}

	public int getFormationNum()
	{
		// Up to level heroNumLevelInv (20) a formation holds four heroes; above it, five.
		if (level <= heroNumLevelInv)
		{
			return 4;
		}
		else if (level > heroNumLevelInv)
		{
			return 5;
		}
		return 5;
	}

	public CorpLevelInfoData getCorp()
	{
		return StaticData.Instance.corplevelDictionnary[level];
	}

	public void ReCaluSkillPoint()
	{
		int curSp = GetCurSkillPoint();
		if (curSp >= skillPointMax)
		{
			// At or above the cap no time accrues, so the stamp restarts at the current time.
			skillPointUgt = TimeUtil.GetNowInt();
		}
		else
		{
			// Advances the stamp only by the time spent on the points gained, which keeps the
			// partial interval; with a 300-second interval, 2 points gained move it by 600.
			skillPointUgt += (curSp - skillPoint) * SKILLPOINT_RECOVERY_TIME;
		}
		skillPoint = curSp;
	}

	public int GetCurSkillPoint()
	{
		int cur = Mathf.Max(skillPoint, skillPointMax);
		// The cap is the larger of the stored value and the max, so an amount above max is kept
		// but does not grow; with max 100, stored 90 and 25 intervals elapsed, the result is
		// min(100, 115) = 100.
		return Mathf.Min(cur, skillPoint + Mathf.FloorToInt((float)(TimeUtil.GetNowInt() - skillPointUgt) / (float)SKILLPOINT_RECOVERY_TIME));
	}

	public void AddSkillPoint(int v)
	{
		// Folding in the elapsed regeneration first keeps the timestamp base consistent with the
		// new value.
		ReCaluSkillPoint();
		skillPoint += v;
	}

	public void ReCaluEnergy()
	{
		int curPower = GetCurEnergy();
		if (curPower >= energyMax)
		{
			energyUgt = TimeUtil.GetNowInt();
		}
		else
		{
			energyUgt += (curPower - energy) * RECOVERY_TIME;
		}
		energy = curPower;
	}

	public int GetCurEnergy()
	{
		int cur = Mathf.Max(energy, energyMax);
		return Mathf.Min(cur, energy + Mathf.FloorToInt((float)(TimeUtil.GetNowInt() - energyUgt) / (float)RECOVERY_TIME));
	}

	public void AddEnergy(int v)
	{
		ReCaluEnergy();
		energy += v;
		if (MainUI.instance != null)
		{
			MainUI.instance.refreshEnergy();
		}
	}

	public void AddGold(int v)
	{
		gold += v;
		gold = Mathf.Max(0, gold);
		RefreshUserInfo();
	}

	public void AddCash(int v)
	{
		diamond += v;
		// The achievement receives the raw v before clamping, including negative changes.
		Profile.Instance.updateAchieveNum(UserAchievementData.ACHIEVE_GETDIAMOND, v);
		diamond = Mathf.Max(0, diamond);
		RefreshUserInfo();
	}

	public void AddTalent(int v)
	{
		talentPoint += v;
		talentPoint = Mathf.Max(0, talentPoint);
	}

	public void AddDragonCoin(int v)
	{
		dragonCoin += v;
		dragonCoin = Mathf.Max(0, dragonCoin);
		RefreshUserInfo();
	}

	public void AddArenaCoin(int v)
	{
		wrestlerCoin += v;
		wrestlerCoin = Mathf.Max(0, wrestlerCoin);
		RefreshUserInfo();
	}
	public void AddHonorCoin(int v)
	{
		honor += v;
		honor = Mathf.Max(0, honor);
		RefreshUserInfo();
	}
	public void RefreshUserInfo()
	{
		if (MainUI.instance != null)
		{
			MainUI.instance.refreshProperty(false);
			MainUI.instance.refreshInfo();
		}
		if (CampaignPanel.Instance != null)
		{
			CampaignPanel.Instance.refreshTopBar();
		}

		if (MainGame.instance.LanguageType== 2)
		{
			if (TavernUI2.Instance != null)
			{
				TavernUI2.Instance.RefreshTopBar();
			}
		}
		else
		{
			if (TavernUI.Instance != null)
			{
				TavernUI.Instance.RefreshTopBar();
			}
		}
	}

	public bool IsArenaIncd()
	{
		return TimeUtil.GetNowInt() < arenaCdEndTime;
	}

	public int GetArenaRemainTimes()
	{
		// Today's attempts are 10 minus today's wins plus today's purchases; 3 wins and 2 bought
		// give 9.
		int result = 10 - GetArenaWins();
		return Profile.Instance.userExtend.GetDailyBuyed() + result;
	}

	public int GetArenaWins()
	{
		// A last change on an earlier day means the daily count has reset.
		if (!TimeUtil.IsSameDay(arenaLastModify))
		{
			return 0;
		}
		return arenaDayWins;
	}

	public int GetArenaBuyed()
	{
		if (!TimeUtil.IsSameDay(arenaLastModify))
		{
			return 0;
		}
		return Profile.Instance.userExtend.arenaDailyBuy;
	}
}
