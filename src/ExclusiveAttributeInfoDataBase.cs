/*
 * Protobuf-net row for one weaponId at one weaponLevel, giving a basic and an exclusive attribute
 * as id and float value pairs.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//专武属性表
public class ExclusiveAttributeInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int weaponId;

	[ProtoMember(3)]
	public int weaponLevel;

	[ProtoMember(4)]
	public int basicId;

	[ProtoMember(5)]
	public float basicAttribute;

	[ProtoMember(6)]
	public int exclusiveId;

	[ProtoMember(7)]
	public float exAttribute;

	[ProtoMember(8)]
	public string exclusiveHero;

	[ProtoMember(9)]
	public int weaponPiece;

	[ProtoMember(10)]
	public int ability;
}
