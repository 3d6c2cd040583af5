/// <summary>
/// mine
/// </summary>
public class MineData : MineDataBase
{
    public MineData()
    {
    }

    public static readonly int[] mineAwards = new int[] { 80000, 60000, 40000 };

	/// <summary>
	/// Reads 0 once 3600 seconds have passed since startTime; the setter writes userId with no
	/// check.
	/// </summary>
	public int mineUserId{ 
		get { 
			if (TimeUtil.GetNowInt() - startTime >= 3600) {
				return 0;
			}
			return this.userId; }
		set { this.userId = value; }
	}
	public int mineIndex;

	public bool isMyMine(){
		return this.mineUserId==Profile.Instance.user.id;
	}

	public bool isInProtected(){
		
		// True during the first 300 seconds after startTime.
		return TimeUtil.GetNowInt() - startTime < 300;
	}
}
