/*
 * Protobuf-net record pairing leftLimit and rightLimit with debrisNum and gold values under tags 1
 * to 5.
 */
using ProtoBuf;

[ProtoContract]
public class WorldBossAwardInfoDataBase : Data
{

	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public int leftLimit;
	[ProtoMember(3)]
	public int rightLimit;
	[ProtoMember(4)]
	public int debrisNum;
	[ProtoMember(5)]
	public int gold;
	
}
