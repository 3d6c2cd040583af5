/// <summary>
/// Holds ACHIEVETYPE, achievement action codes for Profile.updateAchieveNum.
/// </summary>
public class AchieveInfoData
{
    public enum ACHIEVETYPE
    {
        BATTLENUM = 4   // UserAchievementData.ACHIEVE_FIGHTING, which is set to the value, not added
    }
}
