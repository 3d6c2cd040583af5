/// <summary>
/// task
/// </summary>
public class TaskInfoData : TaskInfoDataBase
{
    /// <summary>
    /// Adds nothing to TaskInfoDataBase; the constructor does no extra work.
    /// </summary>
    public TaskInfoData()
    {
    }
}
