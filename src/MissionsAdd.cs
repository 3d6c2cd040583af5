/// <summary>
/// Holds Mission, task completion codes for Profile.updateMissions.
/// </summary>
public class MissionsAdd
{
    public enum Mission
    {
        TAVERN_OPEN = 22    // UserTaskData.TASK_TAVERN
    }
}
