/*
 * Resolves a union's level to guild rows and box tiers, reading level 0 or less as 1.
 */
using System;





/// <summary>
/// union
/// </summary>
public class UnionData : UnionDataBase
{
    public UnionData()
    {
    }

	public int getLevel()
	{
		return this.level <= 0 ? 1 : this.level;
	}

	public GuildInfoData getInfo()
	{
		return StaticData.Instance.unionDictionary[getLevel()];
	}

	/// <summary>
	/// Tiers: 1 or less gives 0, 2 to 4 gives 1, 5 to 7 gives 2, 8 to 9 gives 3, and above 9 gives
	/// 4.
	/// </summary>
	public static int getUnionBox(int level)
	{
		if (level <= 1)
		{
			return 0;
		}			
		if (level > 1 && level <= 4)
		{
			return 1;
		}			
		if (level > 4 && level <= 7)
		{
			return 2;
		}			
		if (level > 7 && level <= 9)
		{
			return 3;
		}			
		return 4;
	}

	public int getQuality()
	{
		return getUnionBox(this.level);
	}

	public GuildInfoData getNextInfo()
	{
		// Null once the next level exceeds the number of guild rows.
		if (getLevel() + 1 > StaticData.Instance.unionDictionary.Values.Count)
		{
			return null;
		}
		return StaticData.Instance.unionDictionary[getLevel() + 1];
	}
	
}
