/*
 * Protobuf-net contract with two string fields, under tags 1 and 2.
 */
using ProtoBuf;

[ProtoContract]
public class LockListDataBase : Data
{
	[ProtoMember(1)]
 	public string sid;
	[ProtoMember(2)]
 	public string serverIdStr;
}
