/// <summary>
/// talent_level
/// </summary>
public class TalentLevelInfoData : TalentLevelInfoDataBase
{
    /// <summary>
    /// Adds nothing to TalentLevelInfoDataBase; the constructor does no extra work.
    /// </summary>
    public TalentLevelInfoData()
    {
    }

	

	
}
