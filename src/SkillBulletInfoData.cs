/// <summary>
/// skill_bullet
/// </summary>
public class SkillBulletInfoData : SkillBulletInfoDataBase
{
    /// <summary>
    /// Adds nothing to SkillBulletInfoDataBase; the constructor does no extra work.
    /// </summary>
    public SkillBulletInfoData()
    {
    }

	
    
}
