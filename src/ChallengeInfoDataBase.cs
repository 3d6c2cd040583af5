/*
 * Protobuf-net record of one challenge's settings: display text and icon, cost, chapter and
 * prerequisite ids, a level limit, reward amounts, and scene strings.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//挑战基础信息表
public class ChallengeInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string name;

	[ProtoMember(3)]
	public string icon;

	[ProtoMember(4)]
	public string desc;

	[ProtoMember(5)]
	public int roleTalk;

	[ProtoMember(6)]
	public int cost;

	[ProtoMember(7)]
	public int fail;

	[ProtoMember(8)]
	public int chapterId;

	[ProtoMember(9)]
	public int type;

	[ProtoMember(10)]
	public int preChallengeId;

	[ProtoMember(11)]
	public int levelLimit;

	[ProtoMember(12)]
	public int teamExp;

	[ProtoMember(13)]
	public int heroExp;

	[ProtoMember(14)]
	public int gold;

	[ProtoMember(15)]
	public int chestId;
	
	/// <summary>
	/// Tags 16 to 19 follow the reward fields; new members need tags above 19 so data already
	/// serialized keeps its meaning.
	/// </summary>
	[ProtoMember(16)]
	public string background;
	
	[ProtoMember(17)]
	public string position;
	
	[ProtoMember(18)]
	public string fog;
	
	[ProtoMember(19)]
	public string fogPosition;
}
