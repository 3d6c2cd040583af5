/*
 * Protobuf-net contract of four ints and a string under tag 4.
 */
using ProtoBuf;

[ProtoContract]
public class RechargeActivityDataBase : Data
{
	[ProtoMember(1)]
 	public int aId;
	[ProtoMember(2)]
 	public int type;
	[ProtoMember(3)]
 	public int totalNum;
	[ProtoMember(4)]
 	public string rewardId;
	[ProtoMember(5)]
 	public int rechargeTime;
	/// <summary>
	/// PRIMARY_KEY is static and therefore not serialized; its value matches the name of the aId
	/// field exactly.
	/// </summary>
	public static readonly string PRIMARY_KEY = "aId";
}
