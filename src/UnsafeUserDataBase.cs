/*
 * Protobuf-net contract of five int fields under tags 1 to 5.
 */
using ProtoBuf;

[ProtoContract]
public class UnsafeUserDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int userId;
	[ProtoMember(3)]
 	public int serverId;
	[ProtoMember(4)]
 	public int harm;
	[ProtoMember(5)]
 	public int ct;
}
