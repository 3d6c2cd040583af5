/*
 * Protobuf-net contract of two ints and a string under tag 3.
 */
using ProtoBuf;

[ProtoContract]
public class SystemOpenInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int level;
	[ProtoMember(3)]
 	public string desc;
}
