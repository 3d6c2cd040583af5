/// <summary>
/// ship_activity
/// </summary>
public class ShipActivityData : ShipActivityDataBase
{
    /// <summary>
    /// Adds nothing to ShipActivityDataBase; the constructor does no extra work.
    /// </summary>
    public ShipActivityData()
    {
    }

    
}
