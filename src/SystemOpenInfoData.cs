/// <summary>
/// system_open
/// </summary>
public class SystemOpenInfoData : SystemOpenInfoDataBase
{
    /// <summary>
    /// Adds nothing to SystemOpenInfoDataBase; the constructor does no extra work.
    /// </summary>
    public SystemOpenInfoData()
    {
    }

	
}
