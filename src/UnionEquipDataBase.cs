/*
 * Protobuf-net contract of three ints and a string under tag 4.
 */
using ProtoBuf;

[ProtoContract]
public class UnionEquipDataBase : Data
{
	[ProtoMember(1)]
 	public int unionId;
	[ProtoMember(2)]
 	public int itemId;
	[ProtoMember(3)]
 	public int itemNum;
	[ProtoMember(4)]
 	public string source;
}
