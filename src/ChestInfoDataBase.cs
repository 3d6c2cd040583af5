/*
 * Protobuf-net row tying one item type, id and count to a chestId and group, with an integer
 * weight.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//宝箱信息表
public class ChestInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int chestId;

	[ProtoMember(3)]
	public int group;

	[ProtoMember(4)]
	public int itemType;

	[ProtoMember(5)]
	public int itemId;

	[ProtoMember(6)]
	public int itemNum;

	[ProtoMember(7)]
	public int weight;
}
