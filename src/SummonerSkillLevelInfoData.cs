/// <summary>
/// summoner_skill_level
/// </summary>
public class SummonerSkillLevelInfoData : SummonerSkillLevelInfoDataBase
{
    /// <summary>
    /// Does nothing; the class adds no fields to its base row.
    /// </summary>
    public SummonerSkillLevelInfoData()
    {
    }



	
}
