/// <summary>
/// Subclass of WorldBossAwardInfoDataBase that adds no members of its own.
/// </summary>
public class WorldBossAwardInfoData : WorldBossAwardInfoDataBase {
}
