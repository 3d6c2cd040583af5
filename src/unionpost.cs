/*
 * Protobuf-net contracts for unionpost. The request extends the shared header tags 1 to 8 with
 * uId, type and title at tags 9 to 11. The reply has only the three status fields.
 */
using ProtoBuf;

[ProtoContract]
public class UnionpostReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;
}

[ProtoContract]
public class UnionpostSendBase : Data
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
	/// protobuf-net does not write an int left at 0, so decoding reads it back as 0.
	/// </summary>
	[ProtoMember(9)]
	public int uId;

	[ProtoMember(10)]
	public int type;

	[ProtoMember(11)]
	public int title;
}
