/*
 * Protobuf-net record of one NPC in a challenge stage, combining display data, level, star and
 * rank with combat stats and references to a skill, an effect and a voice.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//挑战NPC信息
public class ChallengeNpcInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int challengId;

	[ProtoMember(3)]
	public int stage;

	[ProtoMember(4)]
	public int type;

	[ProtoMember(5)]
	public string name;

	[ProtoMember(6)]
	public int level;

	[ProtoMember(7)]
	public int position;

	/// <summary>
	/// desc is an integer here, unlike the text desc fields in records such as
	/// ChallengeInfoDataBase.
	/// </summary>
	[ProtoMember(8)]
	public int desc;

	[ProtoMember(9)]
	public string icon;

	[ProtoMember(10)]
	public string image;

	[ProtoMember(11)]
	public int star;

	[ProtoMember(12)]
	public int iniNnergy;

	[ProtoMember(13)]
	public int rank;

	[ProtoMember(14)]
	public int extra;

	[ProtoMember(15)]
	public int hp;

	[ProtoMember(16)]
	public int dmg;

	[ProtoMember(17)]
	public int armor;

	[ProtoMember(18)]
	public int power;

	[ProtoMember(19)]
	public int mr;

	/// <summary>
	/// The life-steal, critical strike chance and attack speed stats are floats, while the flat
	/// stats above them are integers.
	/// </summary>
	[ProtoMember(20)]
	public float physicalLifeSteal;

	[ProtoMember(21)]
	public float magicLifeSteal;

	[ProtoMember(22)]
	public int armorPenetration;

	[ProtoMember(23)]
	public int magicPenetration;

	[ProtoMember(24)]
	public float criticalStrikeChance;

	[ProtoMember(25)]
	public float attackSpeed;

	[ProtoMember(26)]
	public string skillId;

	[ProtoMember(27)]
	public int effect;

	[ProtoMember(28)]
	public int bossTalk;

	[ProtoMember(29)]
	public int vioce;
}
