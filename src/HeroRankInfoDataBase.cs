/*
 * Protobuf-net row of one hero's stats at one rank: color, six equip slots, flat and float combat
 * stats, regen values and ability.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//英雄进阶表
public class HeroRankInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int heroId;

	[ProtoMember(3)]
	public int rank;

	[ProtoMember(4)]
	public int color;

	[ProtoMember(5)]
	public int extra;

	/// <summary>
	/// equip1 to equip6 use tags 6 to 11 in order.
	/// </summary>
	[ProtoMember(6)]
	public int equip1;

	[ProtoMember(7)]
	public int equip2;

	[ProtoMember(8)]
	public int equip3;

	[ProtoMember(9)]
	public int equip4;

	[ProtoMember(10)]
	public int equip5;

	[ProtoMember(11)]
	public int equip6;

	[ProtoMember(12)]
	public int hp;

	[ProtoMember(13)]
	public int dmg;

	[ProtoMember(14)]
	public int armor;

	[ProtoMember(15)]
	public int power;

	[ProtoMember(16)]
	public int mr;

	/// <summary>
	/// Life-steal, crit chance and attack speed are floats and the other stats are integers, the
	/// same split as in ChallengeNpcInfoDataBase.
	/// </summary>
	[ProtoMember(17)]
	public float physicalLifeSteal;

	[ProtoMember(18)]
	public float magicLifeSteal;

	[ProtoMember(19)]
	public int armorPenetration;

	[ProtoMember(20)]
	public int magicPenetration;

	[ProtoMember(21)]
	public float criticalStrikeChance;

	[ProtoMember(22)]
	public float attackSpeed;

	[ProtoMember(23)]
	public int hpRegen;

	[ProtoMember(24)]
	public int energyRegen;

	[ProtoMember(25)]
	public int ability;
}
