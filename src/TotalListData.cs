/// <summary>
/// total_list
/// </summary>
public class TotalListData : TotalListDataBase
{
    /// <summary>
    /// Adds nothing to TotalListDataBase; the constructor does no extra work.
    /// </summary>
    public TotalListData()
    {
    }

	
}
