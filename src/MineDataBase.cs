/*
 * Protobuf-net contract of nine fields, all ints except the string under tag 6.
 */
using ProtoBuf;

[ProtoContract]
public class MineDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int groupId;
	[ProtoMember(3)]
 	public int quality;
	[ProtoMember(4)]
 	public int userId;
	[ProtoMember(5)]
 	public int startTime;
	/// <summary>
	/// When null, it is left out of the serialized output and reads back as null.
	/// </summary>
	[ProtoMember(6)]
 	public string hero;
	[ProtoMember(7)]
 	public int status;
	[ProtoMember(8)]
 	public int lockUser;
	[ProtoMember(9)]
 	public int lockTime;
}
