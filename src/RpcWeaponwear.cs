/// <summary>
/// Moves an exclusive weapon onto a hero, or off when heroId is 0, and recomputes exclusive stats
/// for both the previous and the new wearer.
/// </summary>
public class RpcWeaponwear : RpcWeaponwearBase
{
	private ExclusiveAttributeInfoData selectItem;

	private int heroIds;

	public RpcWeaponwear(ExclusiveAttributeInfoData selectId, int heroId) : base(selectId.weaponId, heroId)
	{
		this.selectItem = selectId;
		this.heroIds = heroId;
	}

	public override void resultHandler()
	{
		UserWeaponData userWeaponData = Profile.Instance.getExclusiveWeapon(this.selectItem.weaponId);
		// The old wearer is saved before the change so both can be recomputed: moving from hero 5
		// to hero 7 recalculates 5, then 7.
		int heroId = userWeaponData.heroId;
		userWeaponData.heroId = this.heroIds;
		if (heroId != 0)
		{
			UserHeroData heroDataById = Profile.Instance.getHeroDataById(heroId);
			heroDataById.CaluelateExclusiveProperty(true);
		}
		if (userWeaponData.heroId != 0)
		{
			UserHeroData heroDataById = Profile.Instance.getHeroDataById(userWeaponData.heroId);
			heroDataById.CaluelateExclusiveProperty(true);
		}
		if (ExclusivePanel.instance)
		{
			ExclusivePanel.instance.refresh(false);
		}
		base.resultHandler();
	}
}
