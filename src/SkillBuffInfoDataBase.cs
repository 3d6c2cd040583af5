/*
 * Protobuf-net contract of three ints, two floats (duration and interval, at tags 3 and 4) and a
 * string.
 */
using ProtoBuf;

[ProtoContract]
public class SkillBuffInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int type;
	[ProtoMember(3)]
 	public float duration;
	[ProtoMember(4)]
 	public float interval;
	[ProtoMember(5)]
 	public int repeat;
	[ProtoMember(6)]
 	public string anime;
}
