/// <summary>
/// Adds only an empty constructor; all data comes from UserInviteCodeDataBase.
/// </summary>
public class UserInviteCodeData : UserInviteCodeDataBase
{
    public UserInviteCodeData()
	{
        
	}
}
