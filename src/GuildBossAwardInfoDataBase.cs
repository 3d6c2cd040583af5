/*
 * Protobuf-net row of reward values: a float goldRatio, guildExp, five numbered award integers, a
 * chestId and firstBloodExp.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//军团boss奖励信息
public class GuildBossAwardInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public float goldRatio;

	[ProtoMember(3)]
	public int guildExp;

	[ProtoMember(4)]
	public int award1;

	[ProtoMember(5)]
	public int award2;

	[ProtoMember(6)]
	public int award3;

	[ProtoMember(7)]
	public int award4;

	[ProtoMember(8)]
	public int award5;

	[ProtoMember(9)]
	public int chestId;

	[ProtoMember(10)]
	public int firstBloodExp;
}
