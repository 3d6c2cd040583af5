/// <summary>
/// skill_damage_desc
/// </summary>
public class SkillDamageDescInfoData : SkillDamageDescInfoDataBase
{
    /// <summary>
    /// Does nothing; all fields of this row come from its base.
    /// </summary>
    public SkillDamageDescInfoData()
    {
    }



	
}
