/*
 * Protobuf-net row mapping a leftLimit to rightLimit range onto an integer award value.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//雑技奖励
public class CircusAwardInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int leftLimit;

	[ProtoMember(3)]
	public int rightLimit;

	[ProtoMember(4)]
	public int award;
}
