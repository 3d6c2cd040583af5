/*
 * Protobuf-net record of a chapter with an id, name, level and map string.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//关卡章节信息
public class ChallengeChapterInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string name;

	[ProtoMember(3)]
	public int level;

	[ProtoMember(4)]
	public string map;
}
