/// <summary>
/// server_list
/// </summary>
public class ServerListData : ServerListDataBase
{
    /// <summary>
    /// Adds nothing to ServerListDataBase; the constructor does no extra work.
    /// </summary>
    public ServerListData()
    {
    }

	
}
