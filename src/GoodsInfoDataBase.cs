/*
 * Protobuf-net row giving one item type, id and count, plus a type and num for the entry.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//商品信息
public class GoodsInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int itemType;

	[ProtoMember(3)]
	public int itemId;

	[ProtoMember(4)]
	public int itemNum;

	[ProtoMember(5)]
	public int type;

	[ProtoMember(6)]
	public int num;
}
