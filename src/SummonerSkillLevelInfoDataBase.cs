/*
 * Protobuf-net contract of four int fields followed by a string under tag 5.
 */
using ProtoBuf;

[ProtoContract]
public class SummonerSkillLevelInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int summonerSkill;
	[ProtoMember(3)]
 	public int level;
	[ProtoMember(4)]
 	public int initialActionId;
	[ProtoMember(5)]
 	public string desc;
}
