/*
 * Protobuf-net contracts for userbuildopen. The request carries the shared header plus buildId and
 * type at tags 9 and 10, and the reply holds only the status tags 1 to 3.
 */
using ProtoBuf;

[ProtoContract]
public class UserbuildopenReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;
}

[ProtoContract]
public class UserbuildopenSendBase : Data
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
	/// buildId and type are ints, so a value of 0 is not written and reads back as 0.
	/// </summary>
	[ProtoMember(9)]
	public int buildId;

	[ProtoMember(10)]
	public int type;
}
