/*
 * Protobuf-net contract of five ints and one float, interval, under tag 6.
 */
using ProtoBuf;

[ProtoContract]
public class SummonerriftAwardInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int runeLeast;
	[ProtoMember(3)]
 	public int runeMost;
	[ProtoMember(4)]
 	public int goldLeast;
	[ProtoMember(5)]
 	public int goldMost;
	[ProtoMember(6)]
 	public float interval;
}
