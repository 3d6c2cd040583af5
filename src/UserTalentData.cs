/// <summary>
/// 学习过的天赋
/// </summary>
public class UserTalentData : UserTalentDataBase {
	public TalentInfoData getItem() {
		TalentInfoData info = null;
		StaticData.Instance.talentDictionary.TryGetValue(talentId,out info);
		return info;
	}

	/// <summary>
	/// Page 0 accepts any page and gives 0 when the talent is missing from static data; any other
	/// page gives 0 unless it equals pageId.
	/// </summary>
	public int getActionId(int page = 0) {
		if(page == 0) {
			TalentInfoData data = getItem();
			return data != null ? data.getActionId(level) : 0;
		} else {
			return page == pageId ? getItem().getActionId(level) : 0;
		}
	}
}
