/// <summary>
/// skill_json
/// </summary>
public class SkillJsonInfoData : SkillJsonInfoDataBase
{
    /// <summary>
    /// Adds nothing to SkillJsonInfoDataBase; the constructor does no extra work.
    /// </summary>
    public SkillJsonInfoData()
    {
    }

	
}
