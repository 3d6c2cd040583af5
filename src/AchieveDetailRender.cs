using UnityEngine;

/// <summary>
/// One achievement of the chain AchieveUI's detail view lists (a UserAchievementData): name,
/// description and progress toward its target (var1, as checkFinish counts it), with "finishSpt"
/// shown once it is done.
/// </summary>
public class AchieveDetailRender : UIZoomButton
{
	public UserAchievementData achievementData;
	private UILabel nameTxt;
	private UILabel descTxt;
	private UILabel numTxt;
	private Transform finishSpt;

	protected override void Initialite()
	{
		base.Initialite();
		Transform t = transform;
		nameTxt = ObjectUtil.Find<UILabel>("nameTxt", t);
		descTxt = ObjectUtil.Find<UILabel>("descTxt", t);
		numTxt = ObjectUtil.Find<UILabel>("numTxt", t);
		finishSpt = ObjectUtil.Find<Transform>("finishSpt", t);
	}

	protected override void OnDataChange(object data)
	{
		base.OnDataChange(data);
		achievementData = data as UserAchievementData;
		if (achievementData == null)
			return;
		AchievementInfoData info = achievementData.GetAchieveInfo();
		nameTxt.text = info.name;
		descTxt.text = info.desc;
		numTxt.text = Mathf.Min(achievementData.num, info.var1) + "/" + info.var1;
		finishSpt.gameObject.SetActive(achievementData.isFinish == 1);
	}
}
