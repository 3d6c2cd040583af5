/*
 * Extends a hero config row with helpers that join it to the other static tables and to the
 * player's profile. They cover star data, soul pieces, voices, arena card art and sworn bonus
 * attributes, and each reads the StaticData and Profile singletons on demand.
 */
using System;





/// <summary>
/// hero
/// </summary>
public class HeroInfoData : HeroInfoDataBase
{
	public const int VOICE_TYPE_1=1;
	public const int VOICE_TYPE_2=2;
	public const int VOICE_TYPE_3=3;

	public int ownsoul;

    public HeroInfoData()
    {
    }

	public HeroStarInfoData getHeroStar(int rt = 0)
	{
		// A star of 0 means the hero's initialStar; an unknown star level gives null.
		int starLevel = rt == 0 ? initialStar : rt;
		HeroStarInfoData tempstar;

		if (StaticData.Instance.herostarDictionary.TryGetValue(starLevel,out tempstar))
		{
			return tempstar;
		}
		return null;
	}

	public ItemData getSoulItem()
	{
		return ItemData.CreateFrom((int)ItemType.PIECE, soul, 1);
	}

	public string getBinding()
	{
		return ChallengeNpcInfoData.getBindHandler(effect);
	}

	public UserHeroData getInitHeroData()
	{
		UserHeroData result = new UserHeroData();
		result.id = id;
		result.level = 1;
		result.exp = 0;
		result.rank = 1;
		result.aSkillLevel = 1;
		result.pSkillLevel_1 = 1;
		result.pSkillLevel_2 = 1;
		result.pSkillLevel_3 = 1;
		result.huarongdaoHp = 99999999;
		result.star = initialStar;
		result.CalculateAllProperty();
		return result;
	}

	public bool canExchangeHero()
	{
		UserHeroData myHero = Profile.Instance.getHeroDataById(id);
		if (myHero == null)
		{
			HeroStarInfoData starInfo = getHeroStar();
			// Exchange needs the hero to be unowned and at least the initial star's soulNum of its
			// soul pieces.
			if (Profile.Instance.GetOwnNum((int)ItemType.PIECE,soul) >= starInfo.soulNum)
			{
				return true;
			}
		}
		return false;
	}

	public static String getArenaCard(String tt)
	{
		// Linear scan over all heroes; the first hero whose icon matches gives its big card,
		// otherwise a fixed default card name is returned.
		foreach (HeroInfoData hero in StaticData.Instance.heroDictionary.Values)
		{
			if (hero.icon == tt)
			{
				return "big_" + hero.res;
			}
		}
		return "big_caocao";
	}

	public string GetVoiceName(int type)
	{
		if (type == VOICE_TYPE_1)
		{
			return StaticData.Instance.voiceDictionary[voice1].voice;
		}
		else if (type == VOICE_TYPE_2)
		{
			return StaticData.Instance.voiceDictionary[voice2].voice;
		}
		else
		{
			// Any type other than 1 or 2 falls through to voice3.
			return StaticData.Instance.voiceDictionary[voice3].voice;
		}

	}

	public float[] GetSwornattrInfo(int starnt=-1, int ranknt=-1)
	{
		if (starnt == -1)
		{
			starnt = initialStar;
		}
		if (ranknt == -1)
		{
			ranknt = 1;
		}
		
		float[] tempproper = new float[15];
		if (yuanProperty != string.Empty)
		{
			string[] propers = yuanProperty.Split(new char[] { ',' });
			foreach (string v in propers)
			{
				int pid = int.Parse(v);
				YuanInitialInfoData tempyuaninfo = StaticData.Instance.YuanInitialInfoDicionary[pid];
				// Each listed id adds num × (15·star + 12·rank − 7) at slot id−1, so ids must be 1
				// to 15. Star 2, rank 3 and num 1.5 give 1.5 × 59 = 88.5, and repeated ids add up.
				tempproper[pid - 1] += tempyuaninfo.num * ((starnt * 15) + (12 * ranknt) - 7);
			}

		}
		return tempproper;
	}

	

    
}
