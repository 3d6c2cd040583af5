/*
 * Protobuf-net row of per-level values: exp, strength values, a float firstMidas, heroExp,
 * huarongAward, and numbered shop and drunkery integers.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//主角升级表
public class CorpLevelInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int level;

	[ProtoMember(3)]
	public int exp;

	[ProtoMember(4)]
	public int strength;

	[ProtoMember(5)]
	public float firstMidas;

	[ProtoMember(6)]
	public int getStrength;

	[ProtoMember(7)]
	public int heroExp;

	[ProtoMember(8)]
	public int huarongAward;

	[ProtoMember(9)]
	public int shop1;

	[ProtoMember(10)]
	public int shop2;

	[ProtoMember(11)]
	public int shop3;

	[ProtoMember(12)]
	public int shop4;

	[ProtoMember(13)]
	public int shop5;

	[ProtoMember(14)]
	public int drunkery1;

	[ProtoMember(15)]
	public int drunkery2;

	[ProtoMember(16)]
	public int drunkery3;

	[ProtoMember(17)]
	public int drunkery4;

	[ProtoMember(18)]
	public int drunkery5;

	[ProtoMember(19)]
	public int drunkery6;

	/// <summary>
	/// shop6 takes tag 20 after the drunkery fields, so the shop tags are not contiguous; the tags,
	/// not the field order, fix the wire layout.
	/// </summary>
	[ProtoMember(20)]
	public int shop6;
}
