/// <summary>
/// schedule
/// </summary>
public class ScheduleInfoData : ScheduleInfoDataBase
{
    /// <summary>
    /// Adds nothing to ScheduleInfoDataBase; the constructor does no extra work.
    /// </summary>
    public ScheduleInfoData()
    {
    }

	
}
