/// <summary>
/// 用户的关卡数据
/// </summary>
public class UserTollgateData : UserTollgateDataBase {

	/// <summary>
	/// -1 means the value has not been worked out yet; the FnextId getter fills it from static data
	/// on its first read.
	/// </summary>
	private int _fnextId = -1;
	public int FnextId {//方便算法，增加该属性，前置关卡ID
		get {
			if(_fnextId == -1) {
				_fnextId = getFnextId();
			}
			return _fnextId;
		}
		set {
			_fnextId = value;
		}
	}
	/// <summary>
	/// 获取其对应的关卡数据
	/// </summary>
	/// <returns>静态关卡数据</returns>
	public ChallengeInfoData GetChallengeData() {
		ChallengeInfoData info;
		StaticData.Instance.challengeInfoDictionary.TryGetValue(this.id,out info);
		return info;
	}

	/// <summary>
	/// Returns the first static challenge whose preChallengeId equals this id, or this id when none
	/// follows it.
	/// </summary>
	public int getFnextId() {
		int nextId = id;
		foreach(ChallengeInfoData info in StaticData.Instance.challengeInfoDictionary.Values) {
			if(info != null && info.preChallengeId == id) {
				nextId = info.id;
				break;
			}
		}
		return nextId;
	}

	/// <summary>
	/// 获取后置关卡ID（下一关卡id）
	/// </summary>
	/// <returns></returns>
	public int getNextId() {
		int nextId = id;
		ChallengeInfoData info = StaticData.Instance.challengeInfoDictionary[FnextId];
		// In the same chapter it always advances. A last challenge has FnextId equal to its own
		// id, so it lands here and returns itself.
		if(info.chapterId == GetChallengeData().chapterId) {
			nextId = info.id;
		} else {
			// Crossing into a new chapter needs the chapter's level, and an elite chapter also
			// needs finishChapterAll(chapterId, 0); otherwise the own id is returned.
			bool levelok = Profile.Instance.user.level >= StaticData.Instance.challengeChapterDictionary[info.chapterId].level;
			if(levelok) {
				if(info.isElite()) {
					if(Profile.Instance.userCampaign.finishChapterAll(info.chapterId,0)) {
						nextId = info.id;
					}
				} else {
					nextId = info.id;
				}
			}
		}

		return nextId;
	}
}
