/*
 * Protobuf-net contract of three ints and a string under tag 4.
 */
using ProtoBuf;

[ProtoContract]
public class SkillDamageDescInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int skillId;
	[ProtoMember(3)]
 	public int lvel;
	[ProtoMember(4)]
 	public string desc;
}
