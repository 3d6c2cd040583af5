using UnityEngine;

/// <summary>
/// One summoner skill (a SummonerSkillOpenInfoData) in the hero panel: icon, name, level and the
/// gold cost of the next level; upLevel buys it (RpcSummonerskillupgrade redraws the row). Below the
/// skill's open level the row shows that level instead.
/// </summary>
public class HeroSummonSkillRender : UITemplate
{
	public SkillInfoData skillInfo;
	public UIZoomButton upLevel;
	private UIItemIcon skillIcon;
	private UILabel nameTxt;
	private UILabel lvTxt;
	private UILabel costTxt;
	private int level;

	protected override void Initialite()
	{
		base.Initialite();
		Transform t = transform;
		skillIcon = ObjectUtil.Find<UIItemIcon>("skillIcon", t);
		nameTxt = ObjectUtil.Find<UILabel>("nameTxt", t);
		lvTxt = ObjectUtil.Find<UILabel>("lvTxt", t);
		costTxt = ObjectUtil.Find<UILabel>("costTxt", t);
		upLevel = ObjectUtil.Find<UIZoomButton>("upLevel", t);
		UIEventListener.Get(upLevel.gameObject).onClick = ButtonClickHandler;
	}

	protected override void OnDataChange(object data)
	{
		base.OnDataChange(data);
		SummonerSkillOpenInfoData open = data as SummonerSkillOpenInfoData;
		if (open == null)
			return;
		skillInfo = StaticData.Instance.skillDictionnary[open.id];
		skillIcon.SetIcon(skillInfo);
		nameTxt.text = skillInfo.name;
		UserSummonerSkillData learnt = Profile.Instance.userummonerSkill == null ? null
			: Profile.Instance.userummonerSkill.Find(s => s.id == open.id);
		level = learnt == null ? 1 : learnt.level;
		bool opened = Profile.Instance.user.level >= open.openLevel;
		lvTxt.text = opened ? "Lv." + level : "Lv." + open.openLevel;
		costTxt.text = opened ? skillInfo.getSkillLvCost(level).ToString() : string.Empty;
		upLevel.gameObject.SetActive(opened);
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == upLevel.gameObject && Profile.Instance.CheckPrice(Global.USER_GOLD, 0, skillInfo.getSkillLvCost(level)))
		{
			UIManager.Lock();
			new RpcSummonerskillupgrade(this, skillInfo.id).GetRequest();
		}
	}
}
