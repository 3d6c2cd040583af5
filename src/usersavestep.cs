/*
 * Protobuf-net contracts for usersavestep. The request sends a step int at tag 9 after the shared
 * header. The reply adds a status int at tag 4.
 */
using ProtoBuf;

[ProtoContract]
public class UsersavestepReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;

	/// <summary>
	/// status reads as 0 when the reply leaves out tag 4.
	/// </summary>
	[ProtoMember(4)]
	public int status;
}

[ProtoContract]
public class UsersavestepSendBase : Data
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

	/// <summary>
	/// A step of 0 is not written and decodes as 0.
	/// </summary>
	[ProtoMember(9)]
	public int step;
}
