/*
 * Protobuf-net row of one ranking entry with rid, yrid and type, name, level and other user
 * fields, hero fields, and two sets of six integers.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//全服排行
public class GlobalRankingDataBase : Data
{
	[ProtoMember(1)]
	public int rid;

	[ProtoMember(2)]
	public int yrid;

	[ProtoMember(3)]
	public int type;

	[ProtoMember(4)]
	public int uid;

	[ProtoMember(5)]
	public string name;

	[ProtoMember(6)]
	public int level;

	[ProtoMember(7)]
	public int vip;

	[ProtoMember(8)]
	public int star;

	[ProtoMember(9)]
	public string uname;

	[ProtoMember(10)]
	public string flag;

	[ProtoMember(11)]
	public string icon;

	[ProtoMember(12)]
	public int member;

	[ProtoMember(13)]
	public int strength;

	[ProtoMember(14)]
	public int win;

	[ProtoMember(15)]
	public int huid;

	[ProtoMember(16)]
	public string hname;

	[ProtoMember(17)]
	public string heros;

	/// <summary>
	/// r1 to r6 use tags 18 to 23 and yr1 to yr6 use tags 24 to 29, so each rN sits six tags before
	/// its yrN.
	/// </summary>
	[ProtoMember(18)]
	public int r1;

	[ProtoMember(19)]
	public int r2;

	[ProtoMember(20)]
	public int r3;

	[ProtoMember(21)]
	public int r4;

	[ProtoMember(22)]
	public int r5;

	[ProtoMember(23)]
	public int r6;

	[ProtoMember(24)]
	public int yr1;

	[ProtoMember(25)]
	public int yr2;

	[ProtoMember(26)]
	public int yr3;

	[ProtoMember(27)]
	public int yr4;

	[ProtoMember(28)]
	public int yr5;

	[ProtoMember(29)]
	public int yr6;
}
