/// <summary>
/// hut_activity
/// </summary>
public class HutActivityData : HutActivityDataBase
{
    /// <summary>
    /// Adds nothing to HutActivityDataBase; the constructor does no extra work.
    /// </summary>
    public HutActivityData()
    {
    }

	
}
