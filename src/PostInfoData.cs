/// <summary>
/// post_info
/// </summary>
public class PostInfoData : PostInfoDataBase
{
    /// <summary>
    /// Adds nothing to PostInfoDataBase; the constructor does no extra work.
    /// </summary>
    public PostInfoData()
    {
    }

	
}
