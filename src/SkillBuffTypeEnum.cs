/// <summary>
/// Buff effect types of player.upBuff; 12 is the periodic damage buff.
/// </summary>
public enum SkillBuffTypeEnum
{
    DAMAGE = 12
}
