/*
 * Protobuf-net row keyed by quality and level, with integer value and payback amounts.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//装备附魔属性表
public class EquipEnchantInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int quality;

	[ProtoMember(3)]
	public int level;

	[ProtoMember(4)]
	public int value;

	[ProtoMember(5)]
	public int payback;
}
