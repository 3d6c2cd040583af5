/*
 * Protobuf-net contract of three ints, four floats at tags 4 to 7, and a trailing int.
 */
using ProtoBuf;

[ProtoContract]
public class MidasInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int mun;
	[ProtoMember(3)]
 	public int cost;
	[ProtoMember(4)]
 	public float twofold;
	[ProtoMember(5)]
 	public float treble;
	[ProtoMember(6)]
 	public float fivefold;
	[ProtoMember(7)]
 	public float tenfold;
	[ProtoMember(8)]
 	public int extraGain;
}
