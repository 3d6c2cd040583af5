/*
 * Protobuf-net record of an id paired with a num, and no PRIMARY_KEY.
 */
using ProtoBuf;

[ProtoContract]
public class VerificationInfoDataBase : Data
{

	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public int num;
	
}
