/*
 * Protobuf-net contract for an element's queue, tile X, tile Y and type, tagged 1 to 5.
 */
using ProtoBuf;

[ProtoContract()]
public class ArenasElementInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id; // ID
	[ProtoMember(2)]
	public int queueId; // 队列ID
	[ProtoMember(3)]
	public int tileX; // X位置
	[ProtoMember(4)]
	public int tileY; // Y位置
	[ProtoMember(5)]
	public int typeId; // 类型
	public ArenasElementInfoDataBase()
	{
	}
}
