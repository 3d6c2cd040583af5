/*
 * Protobuf-net contract for an arena queue: an int id and a name.
 */
using ProtoBuf;

[ProtoContract()]
public class ArenaQueueInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id; // 队列ID
	[ProtoMember(2)]
	public string name; // 队列名称
	public ArenaQueueInfoDataBase()
	{
	}
}
