/// <summary>
/// Fighter status values the skill events set and test. MOVE and PREPARED ("not attacking": a
/// dash run by a coroutine, or idle after an ATTACK event) are status 9, in which player.Update
/// keeps buffs running but takes no action; 4 is dead.
/// </summary>
public enum TypeAction
{
    PREPARED = 9,
    MOVE = 9,
    DEATH = 4
}
