/*
 * Protobuf-net record linking an item type and id to a challengeId, with a float probability and
 * the integer fields isBossDrop and isShown.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//挑战物品掉落信息
public class ChallengeDropInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int challengeId;

	[ProtoMember(3)]
	public int itemType;

	[ProtoMember(4)]
	public int itemId;

	[ProtoMember(5)]
	public float probability;

	[ProtoMember(6)]
	public int isBossDrop;

	[ProtoMember(7)]
	public int isShown;
}
