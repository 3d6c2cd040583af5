/*
 * Protobuf-net record of aId, totalNum, propNum and lastTime; the static constants are not
 * serialized.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//趋吉避凶活动（抽卡）
public class DrawActivityDataBase : Data
{
	/// <summary>
	/// Holds 2, which is distinct from the 1 in DefeatDemonActivityDataBase.
	/// </summary>
	public static readonly int ACTIVITY_TYPE = 2;	// 抽卡活动
	public static readonly int REFRESH_PRICE = 10;	// 刷新价格
	public static readonly int DRAW_PRICE = 50;		// 单抽价格
	public static readonly int DRAW_ALL_PRICE = 350;	// 全抽价格
	public static readonly int DAY_PROP_NUM = 3;	// 每日获得道具数量

	[ProtoMember(1)]
	public int aId;

	[ProtoMember(2)]
	public int totalNum;

	[ProtoMember(3)]
	public int propNum;

	[ProtoMember(4)]
	public int lastTime;
}
