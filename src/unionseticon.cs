/*
 * Protobuf-net contracts for unionseticon. The request appends a unionIcon string at tag 9 to
 * header tags 1 to 8, and the reply holds only tags 1 to 3.
 */
using ProtoBuf;

[ProtoContract]
public class UnionseticonReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;
}

[ProtoContract]
public class UnionseticonSendBase : Data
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
	/// A null unionIcon is not written, so decoding leaves the field null.
	/// </summary>
	[ProtoMember(9)]
	public string unionIcon;
}
