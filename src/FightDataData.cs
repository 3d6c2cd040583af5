/// <summary>
/// fight_data
/// </summary>
public class FightDataData : FightDataDataBase
{
    /// <summary>
    /// Adds nothing to FightDataDataBase; the constructor does no extra work.
    /// </summary>
    public FightDataData()
    {
    }

	
}
