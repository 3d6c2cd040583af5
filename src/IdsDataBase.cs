/*
 * Protobuf-net contract pairing three string fields with three ints, each serialized under its
 * ProtoMember tag.
 */
using ProtoBuf;

[ProtoContract]
public class IdsDataBase : Data
{
	[ProtoMember(1)]
 	public string id;
	[ProtoMember(2)]
 	public string sid;
	[ProtoMember(3)]
 	public int serverId;
	[ProtoMember(4)]
 	public string name;
	[ProtoMember(5)]
 	public int ct;
	[ProtoMember(6)]
 	public int loginTime;
}
