/// <summary>
/// guide
/// </summary>
public class GuideInfoData : GuideInfoDataBase
{
    /// <summary>
    /// Adds nothing to GuideInfoDataBase; the constructor does no extra work.
    /// </summary>
    public GuideInfoData()
    {
    }

	
}
