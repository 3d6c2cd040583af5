/*
 * Protobuf-net record of one user training entry, whose PRIMARY_KEY string names the type field.
 */
using ProtoBuf;

[ProtoContract]
public class UserTrainingDataBase : Data
{
	public static readonly string PRIMARY_KEY = "type";
	
	[ProtoMember(1)]
	public int count;
	[ProtoMember(2)]
	public int type;
	[ProtoMember(3)]
	public int fid;
	[ProtoMember(4)]
	public int cd;
	[ProtoMember(5)]
	public int status;
	/// <summary>
	/// The only string member here; every other serialized field is an int.
	/// </summary>
	[ProtoMember(6)]
	public string award;
	[ProtoMember(7)]
	public int last;
	[ProtoMember(8)]
	public int totalfight;
	
}
