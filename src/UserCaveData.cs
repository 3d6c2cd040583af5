/// <summary>
/// Cave data whose IsClose is true when the current time is before openTime or at or after
/// closeTime.
/// </summary>
public class UserCaveData : UserCaveDataBase
{
	public int openTime;
	public int closeTime;
	public string openWeeks;

	public const int CAVE_COUNT = 2;
	public const int CHAPTER_ID1 = 201;
	public const int CHAPTER_ID2 = 202;

	public UserCaveData() { }

	public bool IsClose
	{
		get { return closeTime <= TimeUtil.GetNowInt() || openTime > TimeUtil.GetNowInt(); }
	}
}
