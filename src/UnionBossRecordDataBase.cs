/*
 * Protobuf-net contract of five ints and two strings, with the strings at tags 5 and 6.
 */
using ProtoBuf;

[ProtoContract]
public class UnionBossRecordDataBase : Data
{
	[ProtoMember(1)]
 	public int bossId;
	[ProtoMember(2)]
 	public int createTime;
	[ProtoMember(3)]
 	public int deathTime;
	[ProtoMember(4)]
 	public int unionId;
	[ProtoMember(5)]
 	public string unionName;
	[ProtoMember(6)]
 	public string unionIcon;
	[ProtoMember(7)]
 	public int unionLevel;
}
