/// <summary>
/// 每日结盟的用户数据
/// </summary>
public class UserSwornData : UserSwornDataBase {
	/// <summary>
	/// 刷新金币的价格
	/// </summary>
	public static readonly int REFRESH_GOLD = 100;
	/// <summary>
	/// 锁定刷新的金币的价格
	/// </summary>
	public static readonly int LOCKREFRESH_GOLD = 200;
	/// <summary>
	/// 刷新的间隔，24小时
	/// </summary>
	public static readonly int REFRESH_TIME = 24 * 3600;

	/// <summary>
	/// Builds a fresh array in slot order each call, so writing to it does not change the
	/// positions.
	/// </summary>
	public int[] heroIdList() {
		return new int[3] { position1,
			position2,
			position3};
	}

	/// <summary>
	/// Checks slot 1 first, so a duplicated id reports the lower slot; 0 means the hero is in no
	/// slot.
	/// </summary>
	public int getPosition(int heroid) {
		if(heroid == position1) {
			return 1;
		} else if(heroid == position2) {
			return 2;
		} else if(heroid == position3) {
			return 3;
		} else {
			return 0;
		}
	}
}
