/*
 * Protobuf-net contract of seventeen fields: strings at tags 2, 3 and 5, and ints for the rest.
 */
using ProtoBuf;

[ProtoContract]
public class UnionDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public string unionName;
	[ProtoMember(3)]
 	public string unionIcon;
	[ProtoMember(4)]
 	public int qqGroup;
	[ProtoMember(5)]
 	public string declaration;
	[ProtoMember(6)]
 	public int createUserId;
	[ProtoMember(7)]
 	public int createTime;
	[ProtoMember(8)]
 	public int level;
	[ProtoMember(9)]
 	public int exp;
	[ProtoMember(10)]
 	public int members;
	[ProtoMember(11)]
 	public int openBossId;
	/// <summary>
	/// The gvg-prefixed fields run without gaps from tag 12 to tag 17.
	/// </summary>
	[ProtoMember(12)]
 	public int gvgJoin;
	[ProtoMember(13)]
 	public int gvgLevel;
	[ProtoMember(14)]
 	public int gvgId;
	[ProtoMember(15)]
 	public int gvgVsUid;
	[ProtoMember(16)]
 	public int gvgWin;
	[ProtoMember(17)]
 	public int gvgWinNum;
	/// <summary>
	/// These four static readonly values carry no ProtoMember attribute, so they are never
	/// serialized and are the same for every instance.
	/// </summary>
	public static readonly int OPEN_LEVEL = 14;
	public static readonly int CREATE_PRICE = 10000;
	public static readonly int LEAVE_TIME = 86400;
	public static readonly int LEVEL_MAX = 11;
}
