/*
 * Protobuf-net contract holding three int fields under tags 1 to 3.
 */
using ProtoBuf;

[ProtoContract]
public class ItemDataBase : Data
{
	[ProtoMember(1)]
 	public int itemType;
	[ProtoMember(2)]
 	public int itemId;
	[ProtoMember(3)]
 	public int itemNum;
}
