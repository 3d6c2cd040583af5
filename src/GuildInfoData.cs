/// <summary>
/// guild
/// </summary>
public class GuildInfoData : GuildInfoDataBase
{
    /// <summary>
    /// Adds nothing to GuildInfoDataBase; the constructor does no extra work.
    /// </summary>
    public GuildInfoData()
    {
    }

	
}
