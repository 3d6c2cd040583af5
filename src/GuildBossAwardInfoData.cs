/// <summary>
/// guild_boss_award
/// </summary>
public class GuildBossAwardInfoData : GuildBossAwardInfoDataBase
{
    /// <summary>
    /// Does nothing; the class declares no fields, so all data is inherited.
    /// </summary>
    public GuildBossAwardInfoData()
    {
    }

	
}
