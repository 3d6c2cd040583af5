/*
 * Protobuf-net contract of two ints on either side of a string under tag 2.
 */
using ProtoBuf;

[ProtoContract]
public class TotalListDataBase : Data
{
	[ProtoMember(1)]
 	public int type;
	[ProtoMember(2)]
 	public string data;
	[ProtoMember(3)]
 	public int serverId;
}
