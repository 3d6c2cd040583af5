/// <summary>
/// 天赋树
/// </summary>
public class UserTalentPageData : UserTalentPageDataBase {
	public string getName() {
		// Only an exactly empty name gets the localized prefix plus id; a null name is returned as
		// is.
		return name == string.Empty ? Localization.Get("talentnamepre") + id : name;
	}

	public string getIcon() {
		return "talenticon_" + id;
	}

	public int getCurTalent() {
		// For example, 30 total points with 10, 5 and 0 spent leaves 15.
		return Profile.Instance.user.talentPoint - points1 - points2 - points3;
	}

	/// <summary>
	/// Any index other than 0 or 1 reads points3, while addPoint ignores indexes outside 0..2.
	/// </summary>
	public int getPointsbyIndex(int index) {
		if(index == 0) {
			return points1;
		} else if(index == 1) {
			return points2;
		} else {
			return points3;
		}
	}

	public void addPoint(int index,int num) {
		if(index == 0) {
			points1 += num;
		} else if(index == 1) {
			points2 += num;
		} else if(index == 2) {
			points3 += num;
		}
	}

	/// <summary>
	/// Returns null when no page has that id.
	/// </summary>
	public static UserTalentPageData getUserTalentPage(int page) {
		foreach(UserTalentPageData data in Profile.Instance.userTalentPage) {
			if(page == data.id) {
				return data;
			}
		}
		return null;
	}
}
