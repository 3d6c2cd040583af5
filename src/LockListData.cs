/// <summary>
/// lock_list
/// </summary>
public class LockListData : LockListDataBase
{
    /// <summary>
    /// Adds nothing to LockListDataBase; the constructor does no extra work.
    /// </summary>
    public LockListData()
    {
    }

	
}
