/*
 * Protobuf-net contract of three int fields under tags 1 to 3.
 */
using ProtoBuf;

[ProtoContract]
public class RechargeAwardInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int recharge;
	[ProtoMember(3)]
 	public int rewardId;
}
