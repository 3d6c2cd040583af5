/*
 * Protobuf-net contract of three ints, four floats at tags 4 to 7, and a final int.
 */
using ProtoBuf;

[ProtoContract]
public class SkillBuffEffectInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int buffId;
	[ProtoMember(3)]
 	public int type;
	[ProtoMember(4)]
 	public float var1;
	[ProtoMember(5)]
 	public float var2;
	[ProtoMember(6)]
 	public float var3;
	[ProtoMember(7)]
 	public float var4;
	[ProtoMember(8)]
 	public int isHitByChance;
}
