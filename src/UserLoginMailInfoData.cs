/// <summary>
/// Adds only an empty constructor; data comes from UserLoginMailInfoDataBase.
/// </summary>
public class UserLoginMailInfoData : UserLoginMailInfoDataBase
{
    public UserLoginMailInfoData()
	{
	}
}
