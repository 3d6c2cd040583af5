/// <summary>
/// Adds only an empty constructor; all data comes from UserInfoDataBase.
/// </summary>
public class UserInfoData : UserInfoDataBase
{
    public UserInfoData()
	{

	}
}
