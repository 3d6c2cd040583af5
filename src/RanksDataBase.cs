/*
 * Protobuf-net contract of thirty fields: seven strings at tags 5, 9, 10, 11, 16, 17 and 18, and
 * ints for all the rest.
 */
using ProtoBuf;

[ProtoContract]
public class RanksDataBase : Data
{
	/// <summary>
	/// Like every int here, a zero is the protobuf default and is not written, so it cannot be told
	/// apart from an absent value after reading.
	/// </summary>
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
	[ProtoMember(18)]
 	public string cheros;
	/// <summary>
	/// r1 to r6 take tags 19 to 24 and yr1 to yr6 take 25 to 30, so each yrN sits exactly six tags
	/// after its rN.
	/// </summary>
	[ProtoMember(19)]
 	public int r1;
	[ProtoMember(20)]
 	public int r2;
	[ProtoMember(21)]
 	public int r3;
	[ProtoMember(22)]
 	public int r4;
	[ProtoMember(23)]
 	public int r5;
	[ProtoMember(24)]
 	public int r6;
	[ProtoMember(25)]
 	public int yr1;
	[ProtoMember(26)]
 	public int yr2;
	[ProtoMember(27)]
 	public int yr3;
	[ProtoMember(28)]
 	public int yr4;
	[ProtoMember(29)]
 	public int yr5;
	[ProtoMember(30)]
 	public int yr6;
}
