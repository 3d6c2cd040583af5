/*
 * Fills the player profile from the load reply at login. Server timezone and time come first, then
 * user and extended data, followed by goods, shop, heroes, equipment, tasks, formations, talents,
 * activities and other lists. Feature switches come from a list of names not yet open. Cooldowns
 * and the inform popup status are refreshed last. Most lists are replaced outright with new
 * objects built from the reply.
 */
using System;

public class RpcUserload : RpcUserloadBase
{
	public RpcUserload()
	{
	}

	public override void resultHandler()
	{
		// The base handler runs before any of the profile data below is filled in.
		base.resultHandler();
		// Timezone and server time are set before loginTime is taken from TimeUtil.GetNowInt
		// below.
		TimeUtil.SERVER_TIMEZONE = this.getInfoData.timezone;
		TimeUtil.SetServiceTime(this.getInfoData.serverTime);
		Profile.Instance.user.SetData(this.getInfoData.user);
		Profile.Instance.userExtend.SetData(this.getInfoData.userExtend);
		ProtoBufHttp.Instance.single = this.getInfoData.user.single;
		MainGame.instance.loginTime = TimeUtil.GetNowInt();
		// The sound setting is read from userExtend, so this must follow its SetData above.
		dataCache.Instance.setMute(Profile.Instance.userExtend.sound);
		Profile.Instance.userGoods = Data.CreateList<UserGoodsData>(this.getInfoData.userGoods1);
		Profile.Instance.userShopInfo.SetData(this.getInfoData.userShop);
		Profile.Instance.userTavern = Data.CreateObject<UserTavernData>(this.getInfoData.userTavern);
		// Shop cooldowns refresh only after the shop data has been set.
		Profile.Instance.userShopInfo.refreshCDTimes();
		Profile.Instance.userHero = Data.CreateList<UserHeroData>(this.getInfoData.userHero);
		Profile.Instance.userStore = Data.CreateList<UserStoreData>(this.getInfoData.userStore);
		Profile.Instance.userEquip = Data.CreateList<UserEquipData>(this.getInfoData.userEquip);
		Profile.Instance.userTask = Data.CreateList<UserTaskData>(this.getInfoData.userTask);
		Profile.Instance.userFormation = Data.CreateList<UserFormationData>(this.getInfoData.userFormation);
		Profile.Instance.userAchievement = Data.CreateList<UserAchievementData>(this.getInfoData.userAchievement);
		Profile.Instance.userTalent = Data.CreateList<UserTalentData>(this.getInfoData.userTalent);
		Profile.Instance.userTalentPage = Data.CreateList<UserTalentPageData>(this.getInfoData.userTalentPage);
		Profile.Instance.userRuneList = Data.CreateList<UserRuneData>(this.getInfoData.runes);
		Profile.Instance.userSworn = Data.CreateList<UserSwornData>(this.getInfoData.sworn);
		Profile.Instance.userummonerSkill = Data.CreateList<UserSummonerSkillData>(this.getInfoData.userSummonerSkill);
		Profile.Instance.userActivity = Data.CreateList<ActivityCfgData>(this.getInfoData.activity);
		Profile.Instance.rechargeActivity = Data.CreateList<RechargeActivityData>(this.getInfoData.rechargeActivity);
		// Picks the first activity of type 2 and of type 1; Find returns the default value when
		// none matches.
		Profile.Instance.drawCardCfgData = Profile.Instance.userActivity.Find((ActivityCfgData item) => item.type == 2);
		Profile.Instance.magicFindCfgData = Profile.Instance.userActivity.Find((ActivityCfgData item) => item.type == 1);
		Profile.Instance.worldBossOpenFlag = this.getInfoData.worldBossOpenFlag;
		// Invite code and weapons are replaced only when the reply has them; otherwise earlier
		// values stay.
		if (this.getInfoData.userInviteCode != null)
		{
			Profile.Instance.inviteCode = Data.CreateObject<UserInviteCodeData>(this.getInfoData.userInviteCode);
		}
		Profile.Instance.userCheckin = Data.CreateObject<UserCheckinData>(this.getInfoData.dailychecking);
		// Popup data becomes null when the reply has none.
		Profile.Instance.informPopupData = ((this.getInfoData.pop == null) ? null : Data.CreateObject<PopData>(this.getInfoData.pop));
		Profile.Instance.chatRecord = this.getInfoData.chatHistory;
		if (this.getInfoData.funNotOpen != null)
		{
			// A feature is on when its name is absent from funNotOpen: if it holds only "mine",
			// mineFlag is false and the others are true. When funNotOpen is null, all flags keep
			// their earlier values.
			Global.swornFlag = (this.getInfoData.funNotOpen.IndexOf("sworn") == -1);
			Global.mineFlag = (this.getInfoData.funNotOpen.IndexOf("mine") == -1);
			Global.evaluateFlag = (this.getInfoData.funNotOpen.IndexOf("evaluate") == -1);
			Global.exclusiveFlag = (this.getInfoData.funNotOpen.IndexOf("exclusive") == -1);
			Global.honorFlag = (this.getInfoData.funNotOpen.IndexOf("honor") == -1);
			Global.worldBossFlag = (this.getInfoData.funNotOpen.IndexOf("worldboss") == -1);
		}
		if (this.getInfoData.userWeapon != null)
		{
			Profile.Instance.userWeapon = Data.CreateList<UserWeaponData>(this.getInfoData.userWeapon);
		}
		// Runs last, once every list and the extended data are in place.
		Profile.Instance.refreshCDTimes();
		Profile.Instance.UpdateInformPopupStatus();
	}
}
