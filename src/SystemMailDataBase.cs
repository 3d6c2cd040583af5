/*
 * Protobuf-net contract of eight fields: four ints and four strings, with the strings at tags 3,
 * 4, 5 and 8.
 */
using ProtoBuf;

[ProtoContract]
public class SystemMailDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int serverId;
	[ProtoMember(3)]
 	public string title;
	[ProtoMember(4)]
 	public string body;
	[ProtoMember(5)]
 	public string reward;
	[ProtoMember(6)]
 	public int sendTime;
	[ProtoMember(7)]
 	public int expTime;
	[ProtoMember(8)]
 	public string addresser;
}
