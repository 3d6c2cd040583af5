/// <summary>
/// hut_activity_rank
/// </summary>
public class HutActivityRankData : HutActivityRankDataBase
{
    /// <summary>
    /// Adds nothing to HutActivityRankDataBase; the constructor does no extra work.
    /// </summary>
    public HutActivityRankData()
    {
    }


	
}
