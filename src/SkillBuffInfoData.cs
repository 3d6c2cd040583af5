/// <summary>
/// skill_buff
/// </summary>
public class SkillBuffInfoData : SkillBuffInfoDataBase
{
    /// <summary>
    /// Adds nothing to SkillBuffInfoDataBase; the constructor does no extra work.
    /// </summary>
    public SkillBuffInfoData()
    {
    }
    
}
