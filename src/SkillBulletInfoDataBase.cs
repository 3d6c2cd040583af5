/*
 * Protobuf-net contract of five int fields under tags 1 to 5.
 */
using ProtoBuf;

[ProtoContract]
public class SkillBulletInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int range;
	[ProtoMember(3)]
 	public int damageId;
	[ProtoMember(4)]
 	public int buffId;
	[ProtoMember(5)]
 	public int radius;
}
