/// <summary>
/// The type of a skill event (skillsEvent.type, from the skill json) that player.OnAnimationByTime
/// branches on. unit.cs preloads by number: 9 may list several effects, 13 lists one per shot,
/// 20 and 21 list four effects and a bone, 25 two effects and an animation; the summoner skill
/// plays type 1 as an effect. The others follow the order of the branches.
/// </summary>
public enum TypeSkillAction
{
    AUTOFX = 1,
    FORKFX = 2,
    FLIP = 3,
    JUMP = 4,
    FORK_NUMFX = 5,
    LINEAR = 6,
    FORK_ARC_NUMFX = 7,
    HANGOVER_LEAKAGE = 8,
    FORK_ARC_NUMFX_ZS = 9,
    LEAKAGE = 10,
    FIXED_MOVE = 11,
    FAN_LEAKAGE = 12,
    TRIPLE_LEAKAGE = 13,
    FILL = 14,
    DELAY_HIT = 15,
    ZS_LEAKAGE = 16,
    FORK_BEZIER = 17,
    HG_LEAKAGE = 18,
    SG_LEAKAGE = 19,
    YD_LEAKAGE = 20,
    YD_ZS_LEAKAGE = 21,
    FOLLOW = 22,
    MOVE = 23,
    ATTACK = 24,
    JYDJ_MOVE = 25,
    JRDJ_BLOWUP = 26,
    MIN_DAMAGE = 27,
    ON_HIT = 28,
    WHOLEF = 29,
    FORK_BEZIER_EACH = 30,
    ATTACH = 31
}
