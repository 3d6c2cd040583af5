/*
 * Protobuf-net row for one star level: soul counts, a price, and a general float addition plus one
 * float addition per stat.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//英雄升星表
public class HeroStarInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int star;

	[ProtoMember(3)]
	public int soulNum;

	[ProtoMember(4)]
	public int price;

	[ProtoMember(5)]
	public int soulUpNum;

	[ProtoMember(6)]
	public float addition;

	[ProtoMember(7)]
	public float hpAddition;

	[ProtoMember(8)]
	public float dmgAddition;

	[ProtoMember(9)]
	public float armorAddition;

	[ProtoMember(10)]
	public float powerAddition;

	[ProtoMember(11)]
	public float mrAddition;
}
