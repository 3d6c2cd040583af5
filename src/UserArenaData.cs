/// <summary>
/// Arena opponent data. userInfo and fightData start as empty objects, so a Profile can be built
/// before the server fills them.
/// </summary>
public class UserArenaData : UserArenaDataBase
{
	public UserInfoDataBase userInfo = new UserInfoDataBase();
	public FightDataDataBase fightData = new FightDataDataBase();
	public UserArenaData() { }

	private Profile _info;
	public Profile getEnemyInfo()
	{
		// A new Profile is built on every call, and only the latest one is cached in _info.
		_info = ColosseumListData.generProfileInfo(userInfo, fightData);
		return _info;
	}

}
