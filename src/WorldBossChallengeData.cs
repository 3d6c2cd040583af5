/// <summary>
/// Subclass of WorldBossChallengeDataBase that adds no members of its own.
/// </summary>
public class WorldBossChallengeData : WorldBossChallengeDataBase {
}
