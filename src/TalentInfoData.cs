/// <summary>
/// talent
/// </summary>
public class TalentInfoData : TalentInfoDataBase
{
    public TalentInfoData()
    {
    }
	public UserTalentData getInfo(int page)
	{
		// page is 0-based here and stored 1-based in the profile, so page 0 reads pageId 1.
		return getUserTalent(page + 1, id);
	}

	public UserTalentData getPreInfo(int page)
	{
		return getUserTalent(page + 1, preTalentId);
	}

	public TalentInfoData getPreItem()
	{
		return StaticData.Instance.talentDictionary[preTalentId];
	}

	/// <summary>
	/// Scans every talent level row for this talent and level, giving 0 when none matches;
	/// getLevelItem does the same scan and gives null.
	/// </summary>
	public int getActionId(int level)
	{
		foreach (TalentLevelInfoData t in StaticData.Instance.talentLevelDictionary.Values)
		{
			if (t.level == level && t.talentId == this.id)
			{
				return t.initialActionId;
			}
		}
		return 0;
	}

	public TalentLevelInfoData getLevelItem(int level)
	{
		foreach (TalentLevelInfoData t in StaticData.Instance.talentLevelDictionary.Values)
		{
			if (t.level == level && t.talentId == this.id)
			{
				return t;
			}
		}
		return null;

	}

	public static UserTalentData getUserTalent(int page, int tid)
	{
		// Returns the profile's first talent entry with this pageId and talentId, or null.
		foreach (UserTalentData tt in Profile.Instance.userTalent)
		{
			if (page == tt.pageId && tt.talentId == tid)
			{
				return tt;
			}
		}
		return null;
	}
	
}
