/// <summary>
/// Extends UserMineLogDataBase with a public sid field and an empty constructor.
/// </summary>
public class UserMineLogData : UserMineLogDataBase
{
    public int sid;
    public UserMineLogData()
	{
	}

}
