/*
 * Protobuf-net contract of eight int fields under tags 1 to 8.
 */
using ProtoBuf;

[ProtoContract]
public class SignInInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int year;
	[ProtoMember(3)]
 	public int month;
	[ProtoMember(4)]
 	public int sequence;
	[ProtoMember(5)]
 	public int type;
	[ProtoMember(6)]
 	public int rewerdID;
	[ProtoMember(7)]
 	public int num;
	/// <summary>
	/// Serialization matches on tag 8, so this field can be renamed without affecting stored data.
	/// </summary>
	[ProtoMember(8)]
 	public int doubleCondition;
}
