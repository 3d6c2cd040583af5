/*
 * Protobuf-net contracts for userload. The request carries only the shared header at tags 1 to 8.
 * The reply bundles a large set of user state after the status fields at tags 4 to 30: single
 * nested objects, repeated lists, plain strings and two ints.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class UserloadReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;

	/// <summary>
	/// The nested single objects here (user, userExtend, userShop, userTavern, dailychecking, pop,
	/// userInviteCode) have no initializer, so each stays null when its tag is absent.
	/// </summary>
	[ProtoMember(4)]
	public UserDataBase user;

	[ProtoMember(5)]
	public UserExtendDataBase userExtend;

	/// <summary>
	/// Each list field is created empty and decoding appends to it. With no entries on the wire,
	/// the list stays empty rather than null.
	/// </summary>
	[ProtoMember(6)]
	public List<UserHeroDataBase> userHero = new List<UserHeroDataBase>();

	[ProtoMember(7)]
	public List<UserFormationDataBase> userFormation = new List<UserFormationDataBase>();

	[ProtoMember(8)]
	public List<UserEquipDataBase> userEquip = new List<UserEquipDataBase>();

	[ProtoMember(9)]
	public List<UserStoreDataBase> userStore = new List<UserStoreDataBase>();

	[ProtoMember(10)]
	public UserShopDataBase userShop;

	/// <summary>
	/// The wire identifies this field only by tag 11; its name does not appear in the message.
	/// </summary>
	[ProtoMember(11)]
	public List<UserGoodsDataBase> userGoods1 = new List<UserGoodsDataBase>();

	[ProtoMember(12)]
	public List<UserTaskDataBase> userTask = new List<UserTaskDataBase>();

	[ProtoMember(13)]
	public List<UserAchievementDataBase> userAchievement = new List<UserAchievementDataBase>();

	[ProtoMember(14)]
	public List<UserSummonerSkillDataBase> userSummonerSkill = new List<UserSummonerSkillDataBase>();

	[ProtoMember(15)]
	public UserTavernDataBase userTavern;

	[ProtoMember(16)]
	public List<UserTalentDataBase> userTalent = new List<UserTalentDataBase>();

	[ProtoMember(17)]
	public List<UserTalentPageDataBase> userTalentPage = new List<UserTalentPageDataBase>();

	[ProtoMember(18)]
	public List<UserRuneDataBase> runes = new List<UserRuneDataBase>();

	[ProtoMember(19)]
	public List<ActivityCfgDataBase> activity = new List<ActivityCfgDataBase>();

	[ProtoMember(20)]
	public UserCheckinDataBase dailychecking;

	/// <summary>
	/// timezone is an int and reads as 0 when not sent, the same as an explicit 0.
	/// </summary>
	[ProtoMember(21)]
	public int timezone;

	[ProtoMember(22)]
	public PopDataBase pop;

	[ProtoMember(23)]
	public List<RechargeActivityDataBase> rechargeActivity = new List<RechargeActivityDataBase>();

	/// <summary>
	/// chatConfig, chatHistory and funNotOpen at tags 24, 25 and 28 are plain strings and decode as
	/// null when omitted.
	/// </summary>
	[ProtoMember(24)]
	public string chatConfig;

	[ProtoMember(25)]
	public string chatHistory;

	[ProtoMember(26)]
	public List<UserSwornDataBase> sworn = new List<UserSwornDataBase>();

	[ProtoMember(27)]
	public UserInviteCodeDataBase userInviteCode;

	[ProtoMember(28)]
	public string funNotOpen;

	[ProtoMember(29)]
	public List<UserWeaponDataBase> userWeapon = new List<UserWeaponDataBase>();

	/// <summary>
	/// worldBossOpenFlag reads as 0 when tag 30 is absent.
	/// </summary>
	[ProtoMember(30)]
	public int worldBossOpenFlag;
}

[ProtoContract]
public class UserloadSendBase : Data
{
	[ProtoMember(1)]
	public string version;

	[ProtoMember(2)]
	public string single;

	[ProtoMember(3)]
	public int reconnect;

	[ProtoMember(4)]
	public string deviceId;

	[ProtoMember(5)]
	public string opc;

	[ProtoMember(6)]
	public string package;

	[ProtoMember(7)]
	public string device_id;

	[ProtoMember(8)]
	public int newHandStep;
}
