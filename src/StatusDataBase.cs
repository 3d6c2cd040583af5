/*
 * Protobuf-net contract of three ints; PRIMARY_KEY is static and is not serialized.
 */
using ProtoBuf;

[ProtoContract]
public class StatusDataBase : Data
{
	[ProtoMember(1)]
 	public int count;
	[ProtoMember(2)]
 	public int recordTime;
	[ProtoMember(3)]
 	public int id;
	public static readonly string PRIMARY_KEY = "id";
}
