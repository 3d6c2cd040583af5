/*
 * Protobuf-net row linking a productId to one materialId and its materialNum.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//装备升级属性表
public class EquipFormationInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int productId;

	[ProtoMember(3)]
	public int materialId;

	[ProtoMember(4)]
	public int materialNum;
}
