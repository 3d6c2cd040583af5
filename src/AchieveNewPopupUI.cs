using UnityEngine;

/// <summary>
/// The small "achievement reached" toast: shows the achievement's icon; its opener closes it after
/// a few seconds. Opened with the achievement through OpenWith.
/// </summary>
public class AchieveNewPopupUI : BaseAchieveNewPopup, IInitData<UserAchievementData>, IForward, INotHideMain
{
	public static AchieveNewPopupUI instance;

	protected override void Initialite()
	{
		instance = this;
		base.Initialite();
	}

	public void InitData(UserAchievementData data)
	{
		AchievementInfoData info = data.GetAchieveInfo();
		if (info != null)
		{
			sprite.spriteName = info.icon;
		}
	}

	protected override void Terminate()
	{
		instance = null;
		base.Terminate();
	}
}
