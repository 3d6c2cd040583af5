/// <summary>
/// Talent-action triggers map.talentSkill tests. The hero skill triggers use 1-8, 10-14, 23 and
/// 24, so these take free numbers.
/// </summary>
public enum SKILL_ACTION_TRIGGER_TYPE
{
    ON_BATTLE_BEGIN_EVEN_I_NUM_MORER_THAN_2 = 15,
    ON_BATTLE_BEGIN_EVEN_LEVEL_DIFF_95_5_PROB = 16,
    ON_BATTLE_BEGIN_EVEN_LEVEL_DIFF_5_95_PROB = 17
}
