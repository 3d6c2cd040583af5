/*
 * Protobuf-net row mapping an id to a description string.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//NPC描述信息
public class DescriptionInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string npcDesc;
}
