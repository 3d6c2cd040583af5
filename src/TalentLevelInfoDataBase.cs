/*
 * Protobuf-net contract of three ints, a string at tag 4 and a final int at tag 5.
 */
using ProtoBuf;

[ProtoContract]
public class TalentLevelInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int talentId;
	[ProtoMember(3)]
 	public int level;
	[ProtoMember(4)]
 	public string desc;
	[ProtoMember(5)]
 	public int initialActionId;
}
