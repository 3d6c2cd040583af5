/// <summary>
/// system_mail
/// </summary>
public class SystemMailData : SystemMailDataBase
{
    /// <summary>
    /// Adds nothing to SystemMailDataBase; the constructor does no extra work.
    /// </summary>
    public SystemMailData()
    {
    }

	
}
