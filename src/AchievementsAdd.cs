/// <summary>
/// Holds Achievement, achievement action codes for Profile.updateAchieveNum: tavern openings
/// count as chests opened, paid ones as diamond chests.
/// </summary>
public class AchievementsAdd
{
    public enum Achievement
    {
        TAVERN_OPEN = 31,       // UserAchievementData.ACHIEVE_CHEST
        VIP_TAVERN_OPEN = 40    // UserAchievementData.ACHIEVE_CHESTDIAMOND
    }
}
