using UnityEngine;

/// <summary>
/// One achievement finished in the last day, in AchieveUI's recent list (a UserAchievementData):
/// icon, name and description.
/// </summary>
public class AchieveRecentRender : UIZoomButton
{
	public UserAchievementData UserAchievementData;
	private UISprite icon;
	private UILabel nameTxt;
	private UILabel descTxt;

	protected override void Initialite()
	{
		base.Initialite();
		Transform t = transform;
		icon = ObjectUtil.Find<UISprite>("icon", t);
		nameTxt = ObjectUtil.Find<UILabel>("nameTxt", t);
		descTxt = ObjectUtil.Find<UILabel>("descTxt", t);
	}

	protected override void OnDataChange(object data)
	{
		base.OnDataChange(data);
		UserAchievementData = data as UserAchievementData;
		if (UserAchievementData == null)
			return;
		AchievementInfoData info = UserAchievementData.GetAchieveInfo();
		icon.spriteName = info.icon;
		nameTxt.text = info.name;
		descTxt.text = info.desc;
	}
}
