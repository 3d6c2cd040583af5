/*
 * Protobuf-net bundle of one user's fight setup: ids, fight value, formation, and lists of heroes,
 * gear, talents and further entries.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//服务器单位信息包，由userheroT,zl_usertalentT等组成
public class FightDataDataBase : Data
{
	[ProtoMember(1)]
	public int userId;

	[ProtoMember(2)]
	public int type;

	/// <summary>
	/// The list starts empty, so a message with no entries leaves an empty list instead of null,
	/// and each list below keeps this rule.
	/// </summary>
	[ProtoMember(3)]
	public List<UserHeroDataBase> hero = new List<UserHeroDataBase>();

	[ProtoMember(4)]
	public List<UserEquipDataBase> equip = new List<UserEquipDataBase>();

	/// <summary>
	/// formation has no initializer, so it stays null when the message omits it.
	/// </summary>
	[ProtoMember(5)]
	public UserFormationDataBase formation;

	[ProtoMember(6)]
	public List<UserTalentDataBase> talentPage = new List<UserTalentDataBase>();

	[ProtoMember(7)]
	public int fightValue;

	[ProtoMember(8)]
	public List<UserRuneDataBase> rune = new List<UserRuneDataBase>();

	[ProtoMember(9)]
	public List<UserSummonerSkillDataBase> summonerSkill = new List<UserSummonerSkillDataBase>();

	[ProtoMember(10)]
	public List<UserSwornDataBase> sworn = new List<UserSwornDataBase>();

	[ProtoMember(11)]
	public List<UserHeroDataBase> swornHero = new List<UserHeroDataBase>();

	[ProtoMember(12)]
	public List<UserWeaponDataBase> weapon = new List<UserWeaponDataBase>();
}
