/// <summary>
/// Adds only an empty constructor; all data comes from UserIdsDataBase.
/// </summary>
public class UserIdsData : UserIdsDataBase
{
    public UserIdsData()
	{

	}
}
