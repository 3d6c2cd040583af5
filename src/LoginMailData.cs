/// <summary>
/// login_mail
/// </summary>
public class LoginMailData : LoginMailDataBase
{
    /// <summary>
    /// Adds nothing to LoginMailDataBase; the constructor does no extra work.
    /// </summary>
    public LoginMailData()
    {
    }

	
}
