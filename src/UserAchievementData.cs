/// <summary>
/// Achievement progress for one player. num is the counter, compared against var1 of the static
/// achievement entry with the same id.
/// </summary>
public class UserAchievementData : UserAchievementDataBase
{
	/// <summary>
	/// 组队
	/// </summary>
	public const int ACHIEVE_TEAM = 1;
	/// <summary>
	/// 升级n个英雄
	/// </summary>
	public const int ACHIEVE_HEROUPDATE = 2;
	/// <summary>
	/// 学习技能3级以上
	/// </summary>
	public const int ACHIEVE_SKILLUPDATE = 3;
	/// <summary>
	/// 战胜关卡
	/// </summary>
	public const int ACHIEVE_FIGHTING = 4;
	/// <summary>
	/// 升星英雄
	/// </summary>
	public const int ACHIEVE_HEROSTAR = 5;
	/// <summary>
	/// 招募英雄
	/// </summary>
	public const int ACHIEVE_HEROGET = 6;
	/// <summary>
	/// 锻造
	/// </summary>
	public const int ACHIEVE_FORGE = 7;
	/// <summary>
	/// 符文镶嵌
	/// </summary>
	public const int ACHIEVE_FUWEN = 8;
	/// <summary>
	/// 挂机  n次
	/// </summary>
	public const int ACHIEVE_MAP = 9;
	/// <summary>
	/// 扫荡
	/// </summary>
	public const int ACHIEVE_CLEARANCE = 10;
	/// <summary>
	/// 补充精力
	/// </summary>
	public const int ACHIEVE_ENERGY = 11;
	public const int ACHIEVE_STRENGTH = 13;
	/// <summary>
	/// 购买技巧点
	/// </summary>
	public const int ACHIEVE_SUMMONER = 12;
	/// <summary>
	/// 五杀 团队副本 n次 
	/// </summary>
	public const int ACHIEVE_FIVEKILL = 14;
	public const int ACHIEVE_HEROGORGE = 15;
	public const int ACHIEVE_HUARONGDAO = 16;
	public const int ACHIEVE_ARENA = 17;
	/// <summary>
	/// 首次加入军团
	/// </summary>
	public const int ACHIEVE_FIRSTINTEAM = 18;
	/// <summary>
	/// 军团贡献 
	/// </summary>
	public const int ACHIEVE_TEAMCONTRIBUTE = 19;
	/// <summary>
	/// 军团副本  
	/// </summary>
	public const int ACHIEVE_TEAMFUBEN = 20;
	/// <summary>
	/// 军团大乱斗 
	/// </summary>
	public const int ACHIEVE_TEAMDALUANDOU = 21;
	public const int ACHIEVE_DIAMOND = 22;
	public const int ACHIEVE_REFRESHSHOP = 23;
	public const int ACHIEVE_BUYOUTSHOP = 24;
	public const int ACHIEVE_REFRESHLUOYANG = 25;
	public const int ACHIEVE_BUYOUTLUOYANG = 26;
	public const int ACHIEVE_REFRESHXUZHOU = 27;
	public const int ACHIEVE_BUYOUTXUZHOU = 28;
	public const int ACHIEVE_REFRESHMYSTERY = 29;
	public const int ACHIEVE_BUYOUTMYSTERY = 30;
	/// <summary>
	/// 开宝箱 n次
	/// </summary>
	public const int ACHIEVE_CHEST = 31;
	public const int ACHIEVE_GETCOIN = 32;
	public const int ACHIEVE_GETDIAMOND = 33;
	/// <summary>
	/// 暴击二次 
	/// </summary>
	public const int ACHIEVE_CRITTWO = 34;
	/// <summary>
	/// 暴击三次
	/// </summary>
	public const int ACHIEVE_CRITHREE = 35;
	/// <summary>
	/// 暴击5次 
	/// </summary>
	public const int ACHIEVE_CRITFIVE = 36;
	/// <summary>
	/// 触发暴击10次
	/// </summary>
	public const int ACHIEVE_CRITTEN = 37;
	/// <summary>
	/// 分享传奇兵法
	/// </summary>
	public const int ACHIEVE_SHAREFEED = 38;
	/// <summary>
	/// 查看源码
	/// </summary>
	public const int ACHIEVE_INFORMATION = 39;
	/// <summary>
	/// 兵法点大于500
	/// </summary>
	public const int ACHIEVE_CHESTDIAMOND = 40;
	/// <summary>
	/// 奶妈战斗n次
	/// </summary>
	public const int ACHIEVE_FIGHTCAVE = 41;

	public bool isNew;
	public bool flag=false;

	public UserAchievementData() { }

	/// <summary>
	/// Sorts ascending by id. Equal ids compare as 0, so their relative order is not fixed.
	/// </summary>
	public static int CompareFunc(UserAchievementData a, UserAchievementData b)
	{
		if (a.id > b.id)
		{
			return 1;
		}
		else if (a.id < b.id)
		{
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// The type decides how value is applied. Some types overwrite the counter, some reset it
	/// first, and the rest accumulate. Returns whether the achievement is finished after the
	/// update.
	/// </summary>
	public bool update(int type, int value = 1)
	{
		switch (type)
		{
			case ACHIEVE_HEROUPDATE:
			case ACHIEVE_FUWEN:
			case ACHIEVE_CLEARANCE:
			case ACHIEVE_CRITTWO:
			case ACHIEVE_CRITHREE:
			case ACHIEVE_CRITFIVE:
			case ACHIEVE_CRITTEN:
				// These types report an absolute count, so the latest value replaces the stored
				// one.
				num = value;
				break;
			case ACHIEVE_FIGHTING:
			case ACHIEVE_HEROSTAR:
			case ACHIEVE_GETCOIN:
				// Resetting before adding leaves only this call's value, which gives the same
				// result as assigning it.
				num = 0;
				num += value;
				break;
			case ACHIEVE_GETDIAMOND:
			default:
				// Accumulating types, which include any type not listed above. A negative value
				// lowers the counter.
				num += value;
				break;
		}
		return checkFinish();
	}

	/// <summary>
	/// Once num reaches var1, every call stamps finishTime again and sets isNew. Callers should
	/// avoid re-checking finished entries if they want the first finish time kept. Throws if id is
	/// missing from achievementDictionary.
	/// </summary>
	public bool checkFinish()
	{
		if (num >= StaticData.Instance.achievementDictionary[id].var1)
		{
			isFinish = 1;
			isNew = true;
			isRead = 0;
			finishTime = TimeUtil.GetNowInt();
		}
		return isFinish == 1;
	}

	public AchievementInfoData GetAchieveInfo()
	{
		return StaticData.Instance.achievementDictionary[id];
	}
}
