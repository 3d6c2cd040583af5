/// <summary>
/// union_boss_record
/// </summary>
public class UnionBossRecordData : UnionBossRecordDataBase
{
    /// <summary>
    /// Adds nothing to UnionBossRecordDataBase; the constructor does no extra work.
    /// </summary>
    public UnionBossRecordData()
    {
    }

	
}
