/*
 * Protobuf-net row giving an equipId and type a float baseAttribute and a float step.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//装备成长属性表
public class EquipAttributeInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int equipId;

	[ProtoMember(3)]
	public int type;

	[ProtoMember(4)]
	public float baseAttribute;

	[ProtoMember(5)]
	public float step;
}
