/// <summary>
/// hero_rank
/// </summary>
public class HeroRankInfoData : HeroRankInfoDataBase
{
    public HeroRankInfoData()
    {
    }

	public static int RANKEQUIP_NUM = 6;
	public static int RANKMAX_NUM = 10;

	public int[] GetRankEquipIds()
	{
		return new int[] { equip1, equip2, equip3, equip4, equip5, equip6 };
	}

	public HeroInfoData GetHero()
	{
		return StaticData.Instance.heroDictionary[heroId];
	}

	public string GetRankName()
	{
		HeroInfoData hinfo = GetHero();
		// Only the "+extra" suffix sits inside the color tag, after the hero name, and with extra
		// 0 the tag wraps nothing. color is 1-based into Global.COLORS_STR, which is also why
		// GetRankColor subtracts 1.
		string extr = "[" + Global.COLORS_STR[color-1] + "]" + ((extra <= 0) ? string.Empty : ("+" + extra)) + "[-]";
		return (hinfo.name + extr);
	}

	public int GetRankColor()
	{
		return color - 1;
	}
	

    
}
