/*
 * Protobuf-net contract of four ints and two strings at tags 4 and 6, each keyed by its
 * ProtoMember number.
 */
using ProtoBuf;

[ProtoContract]
public class PopDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int startTime;
	[ProtoMember(3)]
 	public int endTime;
	[ProtoMember(4)]
 	public string imgUrl;
	[ProtoMember(5)]
 	public int type;
	[ProtoMember(6)]
 	public string popServer;
}
