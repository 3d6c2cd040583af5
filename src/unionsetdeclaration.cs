/*
 * Protobuf-net contracts for unionsetdeclaration. The request adds a declaration string at tag 9
 * to the shared header, and the reply carries only serverTime, ret and retmsg.
 */
using ProtoBuf;

[ProtoContract]
public class UnionsetdeclarationReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;
}

[ProtoContract]
public class UnionsetdeclarationSendBase : Data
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
	/// A null declaration is not written to the message, so decoding leaves it null rather than an
	/// empty string.
	/// </summary>
	[ProtoMember(9)]
	public string declaration;
}
