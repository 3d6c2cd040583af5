/*
 * Protobuf-net contract of three ints; ACTIVITY_TYPE is static and is not serialized.
 */
using ProtoBuf;

[ProtoContract]
public class ShipActivityDataBase : Data
{
	[ProtoMember(1)]
 	public int aId;
	[ProtoMember(2)]
 	public int propNum1;
	[ProtoMember(3)]
 	public int propNum2;
	public static readonly int ACTIVITY_TYPE = 15;
}
