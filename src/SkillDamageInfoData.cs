/// <summary>
/// skill_damage
/// </summary>
public class SkillDamageInfoData : SkillDamageInfoDataBase
{
    /// <summary>
    /// Adds nothing to SkillDamageInfoDataBase; the constructor does no extra work.
    /// </summary>
    public SkillDamageInfoData()
    {
    }
    
}
