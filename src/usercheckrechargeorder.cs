/*
 * Protobuf-net contracts for usercheckrechargeorder. The request sends a partnersorderid string at
 * tag 9 after the shared header. The reply adds an int flag at tag 4 to serverTime, ret and
 * retmsg.
 */
using ProtoBuf;

[ProtoContract]
public class UsercheckrechargeorderReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;

	/// <summary>
	/// An absent flag decodes as 0, the same as an explicit 0.
	/// </summary>
	[ProtoMember(4)]
	public int flag;
}

[ProtoContract]
public class UsercheckrechargeorderSendBase : Data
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
	/// A null partnersorderid is omitted from the message.
	/// </summary>
	[ProtoMember(9)]
	public string partnersorderid;
}
