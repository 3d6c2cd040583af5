/*
 * Protobuf-net contract of eleven fields: three strings at tags 2, 7 and 10, one float, and ints
 * for the rest.
 */
using ProtoBuf;

[ProtoContract]
public class RechargeOrderDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public string oid;
	[ProtoMember(3)]
 	public int uid;
	/// <summary>
	/// amount is a single-precision float, so it holds only about seven significant decimal digits.
	/// </summary>
	[ProtoMember(4)]
 	public float amount;
	[ProtoMember(5)]
 	public int coins;
	[ProtoMember(6)]
 	public int dtime;
	[ProtoMember(7)]
 	public string ext;
	[ProtoMember(8)]
 	public int serverId;
	[ProtoMember(9)]
 	public int userId;
	[ProtoMember(10)]
 	public string partnersorderid;
	[ProtoMember(11)]
 	public int diamond;
}
