/*
 * Protobuf-net record with an id, name and level, where heroId, heroStar, heroRank and skillLevel
 * are stored as strings, not numbers.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//挑战组名字
public class ChallengeGroupNameInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string name;

	[ProtoMember(3)]
	public string heroId;

	[ProtoMember(4)]
	public int level;

	[ProtoMember(5)]
	public string heroStar;

	[ProtoMember(6)]
	public string heroRank;

	[ProtoMember(7)]
	public string skillLevel;
}
