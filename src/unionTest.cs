/*
 * Request and reply contracts for the uniontest call, encoded by protobuf-net. The send class
 * carries only the shared header at tags 1 to 8. The reply adds a nested UnionGvgDataBase at tag
 * 4.
 */
using ProtoBuf;

[ProtoContract]
public class UniontestReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;

	/// <summary>
	/// The message may omit this tag; decoding then leaves unionGvg null.
	/// </summary>
	[ProtoMember(4)]
	public UnionGvgDataBase unionGvg;
}

[ProtoContract]
public class UniontestSendBase : Data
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
}
