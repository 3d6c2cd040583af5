/// <summary>
/// SummonerSkillOpenInfo
/// </summary>
public class SummonerSkillOpenInfoData : SummonerSkillOpenInfoDataBase
{
	/// <summary>
	/// Empty; every field of this row is inherited from its base.
	/// </summary>
	public SummonerSkillOpenInfoData()
    {
    }

    
}
