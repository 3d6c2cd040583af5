/*
 * Protobuf-net contracts for userlogin. The request adds klsso and klperson strings at tags 9 and
 * 10 to the shared header. The reply returns an opc string at tag 4.
 */
using ProtoBuf;

[ProtoContract]
public class UserloginReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;

	/// <summary>
	/// This opc is tag 4 in the reply, while the request's opc is tag 5, so the two match by name
	/// but not by tag.
	/// </summary>
	[ProtoMember(4)]
	public string opc;
}

[ProtoContract]
public class UserloginSendBase : Data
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
	public string klsso;

	[ProtoMember(10)]
	public string klperson;
}
