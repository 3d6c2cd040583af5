/*
 * Protobuf-net row of per-id guild values: guildExp, population, reward amounts, donateGold and
 * donateDiamond, and several gain values.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//军团基础属性
public class GuildInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int guildExp;

	[ProtoMember(3)]
	public int population;

	[ProtoMember(4)]
	public int reward;

	[ProtoMember(5)]
	public int dailyReward;

	[ProtoMember(6)]
	public int guildGain;

	[ProtoMember(7)]
	public int personalGain;

	[ProtoMember(8)]
	public int donateGold;

	[ProtoMember(9)]
	public int donateDiamond;

	[ProtoMember(10)]
	public int guildExpGain;

	[ProtoMember(11)]
	public int strengthGain;
}
