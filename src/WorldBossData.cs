/// <summary>
/// Subclass of WorldBossDataBase that adds no members of its own.
/// </summary>
public class WorldBossData : WorldBossDataBase {
}
