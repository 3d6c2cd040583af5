/*
 * Protobuf-net row giving an item type, id and count for a position.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//趋吉避凶活动（抽卡）奖励
public class DrawActivityAwardDataBase : Data
{
	public static readonly int AWARD_LENGTH = 8;			// 奖品数量
	/// <summary>
	/// This string matches the id field's name, so renaming that field means changing it too.
	/// </summary>
	public static readonly string PRIMARY_KEY = "id";		// 主键

	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int position;

	[ProtoMember(3)]
	public int itemType;

	[ProtoMember(4)]
	public int itemId;

	[ProtoMember(5)]
	public int itemNum;
}
