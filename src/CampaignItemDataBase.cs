/*
 * Protobuf-net record of one item entry: type, id, count and an npc integer.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//战役物品信息
public class CampaignItemDataBase : Data
{
	[ProtoMember(1)]
	public int itemType;

	[ProtoMember(2)]
	public int itemId;

	[ProtoMember(3)]
	public int itemNum;

	[ProtoMember(4)]
	public int npc;
}
