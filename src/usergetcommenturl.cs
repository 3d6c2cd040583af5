/*
 * Protobuf-net contracts for usergetcommenturl. The request sends a type int at tag 9, and the
 * reply returns a url string at tag 4 alongside the status fields.
 */
using ProtoBuf;

[ProtoContract]
public class UsergetcommenturlReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;

	/// <summary>
	/// Decoding leaves url null when the reply omits tag 4.
	/// </summary>
	[ProtoMember(4)]
	public string url;
}

[ProtoContract]
public class UsergetcommenturlSendBase : Data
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
	public int type;
}
