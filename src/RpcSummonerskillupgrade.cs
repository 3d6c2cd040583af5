/// <summary>
/// 練習召喚師技能
/// </summary>
public class RpcSummonerskillupgrade : RpcSummonerskillupgradeBase
{
	private HeroSummonSkillRender HeroSummonSkillRenderThis;
	int SkillId;
	public RpcSummonerskillupgrade(HeroSummonSkillRender hs,int skillId):base(skillId)
    {
		HeroSummonSkillRenderThis = hs;
		SkillId = skillId;
    }

	public override void resultHandler()
	{
		base.resultHandler ();
		UIManager.Unlock();

		// level is the level the gold cost is priced at. An unlearned skill is added at level 2
		// and charged for level 1. A learned one is charged at its current level before the
		// increment, e.g. level 3 pays getSkillLvCost(3) and becomes 4.
		int level = 1;

		UserSummonerSkillData item = Profile.Instance.userummonerSkill.Find(delegate(UserSummonerSkillData UserSummonerSkillData) {
			return UserSummonerSkillData.id == SkillId;
		});
		if(item == null)//增加数据
		{
			item = new UserSummonerSkillData ();
			item.level = 2;
			item.id = SkillId;
			Profile.Instance.userummonerSkill.Add (item);
			level = 1;
		}else//修改数据
		{
			level = item.level;
			item.level++;
		}
		//修改金币数据
		int gold = HeroSummonSkillRenderThis.skillInfo.getSkillLvCost(level);
		Profile.Instance.user.AddGold(-gold);
		HeroSummonSkillRenderThis.data = HeroSummonSkillRenderThis.data;
	}
}
