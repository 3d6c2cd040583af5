/*
 * Protobuf-net contract that places one arena element at a tile position in a queue, with fields
 * tagged 1 to 5.
 */
using ProtoBuf;

[ProtoContract()]
public class ArenaElementInfoDataBase : Data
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
	public ArenaElementInfoDataBase()
	{
	}
	

	/// <summary>
	/// These static fields are not serialized. As static readonly rather than const, they are read
	/// at runtime instead of being inlined.
	/// </summary>
	public static readonly int TYPE_COPPER = 1;
	public static readonly int TYPE_SILVER = 2;
	public static readonly int TYPE_GOLD = 3;
	public static readonly int TYPE_ROCK = 4;
	public static readonly int TYPE_SMALL_HONOR = 5;
	public static readonly int TYPE_BIG_HONOR = 6;
}
