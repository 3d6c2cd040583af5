/// <summary>
/// Subclass of WorldBossExtraInfoDataBase that adds no members of its own.
/// </summary>
public class WorldBossExtraInfoData : WorldBossExtraInfoDataBase {
}
