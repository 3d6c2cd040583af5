/*
 * Protobuf-net contract of three int fields; ACTIVITY_TYPE is static and is never serialized.
 */
using ProtoBuf;

[ProtoContract]
public class HutActivityDataBase : Data
{
	[ProtoMember(1)]
 	public int userId;
	[ProtoMember(2)]
 	public int aId;
	[ProtoMember(3)]
 	public int propNum;
	public static readonly int ACTIVITY_TYPE = 16;
}
