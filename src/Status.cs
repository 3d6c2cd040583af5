/// <summary>
/// Fighter status values map.cs sets when it places units. Placed units must go on to fight, and
/// player.Update runs the fighting AI only in status 2, so Stand and AI are both 2; 4 is dead.
/// </summary>
public enum Status
{
    Stand = 2,
    AI = 2,
    Death = 4
}
