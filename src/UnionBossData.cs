/// <summary>
/// union_boss
/// </summary>
public class UnionBossData : UnionBossDataBase
{
    public UnionBossData()
    {
    }

	public bool isFighting(){
	    // Busy while challengeUser is nonzero within 300 seconds of challengeTime.
	    return this.challengeUser != 0 && TimeUtil.GetNowInt() < this.challengeTime + 300;
	}
}
