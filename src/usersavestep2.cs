/*
 * Protobuf-net contracts for usersavestep2, with the same tags and types as usersavestep: step at
 * request tag 9, status at reply tag 4. The same bytes decode into either pair.
 */
using ProtoBuf;

[ProtoContract]
public class Usersavestep2ReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;

	/// <summary>
	/// An absent status decodes as 0.
	/// </summary>
	[ProtoMember(4)]
	public int status;
}

[ProtoContract]
public class Usersavestep2SendBase : Data
{
	[ProtoMember(1)]
	public string version;

	[ProtoMember(2)]
	public string single;

	[ProtoMember(3)]
	public int reconnect;

	[ProtoMember(4)]
	public string deviceId;

	[ProtoMember(5)]
	public string opc;

	[ProtoMember(6)]
	public string package;

	[ProtoMember(7)]
	public string device_id;

	[ProtoMember(8)]
	public int newHandStep;

	[ProtoMember(9)]
	public int step;
}
