/*
 * Protobuf-net contract of three ints, three floats at tags 4 to 6, and a trailing int.
 */
using ProtoBuf;

[ProtoContract]
public class SkillDamageInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int type;
	[ProtoMember(3)]
 	public int property;
	[ProtoMember(4)]
 	public float multiple;
	[ProtoMember(5)]
 	public float extra;
	[ProtoMember(6)]
 	public float step;
	[ProtoMember(7)]
 	public int times;
}
