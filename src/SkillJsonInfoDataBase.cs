/*
 * Protobuf-net contract pairing an int under tag 1 with a string under tag 2.
 */
using ProtoBuf;

[ProtoContract]
public class SkillJsonInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public string json;
}
