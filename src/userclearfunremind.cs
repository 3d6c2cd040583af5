/*
 * Protobuf-net contracts for userclearfunremind. The request adds a type int at tag 9 to the
 * shared header, and the reply holds only serverTime, ret and retmsg.
 */
using ProtoBuf;

[ProtoContract]
public class UserclearfunremindReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;
}

[ProtoContract]
public class UserclearfunremindSendBase : Data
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
	/// A type of 0 is not written and decodes as 0.
	/// </summary>
	[ProtoMember(9)]
	public int type;
}
