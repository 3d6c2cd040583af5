/*
 * Unlocks or upgrades an exclusive weapon. An owned weapon takes the new data, and an unowned one
 * is created and added, each with its own tip. Pieces for the new level are then deducted, an
 * effect plays on the open panel, and a wearing hero's stats are recomputed.
 */
using UnityEngine;

public class RpcWeaponupgrade : RpcWeaponupgradeBase
{
	private int sid;

	public RpcWeaponupgrade(int weaponId) : base(weaponId)
	{
		this.sid = weaponId;
	}

	public override void resultHandler()
	{
		UserWeaponData userWeaponData = Profile.Instance.getExclusiveWeapon(this.sid);
		if (userWeaponData != null)
		{
			userWeaponData.SetData(this.getInfoData.userWeapon);
			UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("exclusivelvupcon"), StaticData.Instance.equipDictionary[userWeaponData.weaponId].name));
		}
		else
		{
			userWeaponData = Data.CreateObject<UserWeaponData>(this.getInfoData.userWeapon);
			Profile.Instance.userWeapon.Add(userWeaponData);
			UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("exclusivecon"), StaticData.Instance.equipDictionary[userWeaponData.weaponId].name));
		}
		// The piece cost is read at the level after the update: reaching level 3 removes
		// ExclusiveLevelDictinary[3].upgradeNum pieces.
		Profile.Instance.addStoreItem(userWeaponData.getInfo().weaponPiece, -StaticData.Instance.ExclusiveLevelDictinary[userWeaponData.level].upgradeNum);
		if (ExclusivePanel.instance)
		{
			ParticlesControl particlesControl = Function.showParticle("UI_cangbaoge_jiesuo", ExclusivePanel.instance.weaponIcon.gameObject, 15, "UI");
			particlesControl.Play(3f, true);
		}
		// A heroId of 0 means nobody wears the weapon, so no stats are recomputed.
		if (userWeaponData.heroId != 0)
		{
			UserHeroData heroDataById = Profile.Instance.getHeroDataById(userWeaponData.heroId);
			heroDataById.CaluelateExclusiveProperty(true);
		}
		if (ExclusivePanel.instance)
		{
			ExclusivePanel.instance.refresh(true);
		}
		base.resultHandler();
	}
}
