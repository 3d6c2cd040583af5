/*
 * Initialite looks up the cell's child widgets by name once, and each OnDataChange fills them from
 * the achievement's static info, found through GetAchieveInfo.
 */
using UnityEngine;

/// <summary>
/// One achievement of AchieveUI's category list (a UserAchievementData): icon, name, description
/// and progress, with "finishSpt" shown once it is done.
/// </summary>
public class AchieveRender : UIZoomButton
{
	public UserAchievementData achivementData;
	private UISprite icon;
	private UILabel nameTxt;
	private UILabel descTxt;
	private UILabel numTxt;
	private Transform finishSpt;

	protected override void Initialite()
	{
		base.Initialite();
		Transform t = transform;
		icon = ObjectUtil.Find<UISprite>("icon", t);
		nameTxt = ObjectUtil.Find<UILabel>("nameTxt", t);
		descTxt = ObjectUtil.Find<UILabel>("descTxt", t);
		numTxt = ObjectUtil.Find<UILabel>("numTxt", t);
		finishSpt = ObjectUtil.Find<Transform>("finishSpt", t);
	}

	protected override void OnDataChange(object data)
	{
		base.OnDataChange(data);
		achivementData = data as UserAchievementData;
		// Data that is not a UserAchievementData leaves the widgets showing the previous
		// achievement.
		if (achivementData == null)
			return;
		AchievementInfoData info = achivementData.GetAchieveInfo();
		icon.spriteName = info.icon;
		nameTxt.text = info.name;
		descTxt.text = info.desc;
		// The count is capped at the target: num 7 with var1 5 shows "5/5".
		numTxt.text = Mathf.Min(achivementData.num, info.var1) + "/" + info.var1;
		// The mark follows the isFinish flag, not whether num has reached var1.
		finishSpt.gameObject.SetActive(achivementData.isFinish == 1);
	}
}
