/*
 * Protobuf-net record holding aId, totalNum and propNum, plus two static constants that
 * protobuf-net does not serialize.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//趋吉避凶活动（屠妖）
public class DefeatDemonActivityDataBase : Data
{
	public static readonly int ACTIVITY_TYPE = 1;	// 屠妖活动
	public static readonly int PROP_PRICE = 50;		// 道具来源价格

	[ProtoMember(1)]
	public int aId;

	[ProtoMember(2)]
	public int totalNum;

	[ProtoMember(3)]
	public int propNum;
}
