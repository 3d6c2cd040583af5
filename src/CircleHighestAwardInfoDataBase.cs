/*
 * Protobuf-net row covering a leftLimit to rightLimit range, with gold and diamond amounts each
 * paired with a base amount.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//月历奖励
public class CircleHighestAwardInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int leftLimit;

	[ProtoMember(3)]
	public int rightLimit;

	[ProtoMember(4)]
	public int gold;

	[ProtoMember(5)]
	public int baseGold;

	[ProtoMember(6)]
	public int diamond;

	[ProtoMember(7)]
	public int baseDiamond;
}
