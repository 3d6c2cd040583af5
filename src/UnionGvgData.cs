/// <summary>
/// club_gvg
/// </summary>
public class UnionGvgData : UnionGvgDataBase
{
	private Profile _info;

    public UnionGvgData()
    {
    }
	/// <summary>
	/// Built once from userInfo and fightData and cached; later calls return the same Profile.
	/// </summary>
	public Profile getEnemyInfo()
	{
		if (_info == null)
		{
			_info = ColosseumListData.generProfileInfo(userInfo, fightData);
		}
		return _info;
	}
    
}
