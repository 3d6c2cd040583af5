/*
 * Holds an opponent's user info, fight data and mine. getEnemyInfo rebuilds a Profile from the
 * first two on each call, and getEnemyHeroIdStr joins the fight's hero ids, e.g. "3,7,12".
 */
using System.Collections.Generic;

public class MineEnemyData:Data
{
	public UserInfoDataBase userInfo=new UserInfoDataBase();
	public FightDataDataBase fightData=new FightDataDataBase();
	public MineData mine=new MineData();

	private Profile _info;

	public MineEnemyData ()
	{
	}

	public Profile getEnemyInfo()
	{
		_info = ColosseumListData.generProfileInfo(userInfo, fightData);
		return _info;
	}

	public string getEnemyHeroIdStr()
	{
		List<string> hids = new List<string>();
		foreach (UserHeroDataBase h in fightData.hero)
		{
			hids.Add(h.id.ToString());
		}
		return string.Join(",", hids.ToArray());
	}
}
