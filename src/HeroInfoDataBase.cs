/*
 * Protobuf-net record of one hero's definition: display text and resources, float growth steps for
 * five stats, skill and soul data, voice references, and classification integers.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//英雄基础信息表
public class HeroInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string name;

	[ProtoMember(3)]
	public string desc1;

	[ProtoMember(4)]
	public string desc2;

	[ProtoMember(5)]
	public string icon;

	[ProtoMember(6)]
	public int type;

	[ProtoMember(7)]
	public string res;

	/// <summary>
	/// The five Step fields are floats, while the related stat fields in HeroRankInfoDataBase are
	/// integers.
	/// </summary>
	[ProtoMember(8)]
	public float hpStep;

	[ProtoMember(9)]
	public float dmgStep;

	[ProtoMember(10)]
	public float armorStep;

	[ProtoMember(11)]
	public float powerStep;

	[ProtoMember(12)]
	public float mrStep;

	[ProtoMember(13)]
	public string skillId;

	[ProtoMember(14)]
	public int soul;

	[ProtoMember(15)]
	public int initialStar;

	[ProtoMember(16)]
	public int country;

	[ProtoMember(17)]
	public int sex;

	[ProtoMember(18)]
	public int effect;

	[ProtoMember(19)]
	public int voice1;

	[ProtoMember(20)]
	public int voice2;

	[ProtoMember(21)]
	public int voice3;

	[ProtoMember(22)]
	public string voiceActor;

	[ProtoMember(23)]
	public int category;

	[ProtoMember(24)]
	public int showClose;

	/// <summary>
	/// yuanProperty and yuanName are plain strings, and nothing here parses any structure inside
	/// them.
	/// </summary>
	[ProtoMember(25)]
	public string yuanProperty;

	[ProtoMember(26)]
	public string yuanName;
}
