/*
 * Protobuf-net contracts for usersavepushflag. The request appends a pushFlag string at tag 9 to
 * header tags 1 to 8, and the reply holds only serverTime, ret and retmsg.
 */
using ProtoBuf;

[ProtoContract]
public class UsersavepushflagReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;
}

[ProtoContract]
public class UsersavepushflagSendBase : Data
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
	/// pushFlag is a string, not an int; a null value is not written and decodes as null.
	/// </summary>
	[ProtoMember(9)]
	public string pushFlag;
}
