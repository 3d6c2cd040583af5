/*
 * Protobuf-net contracts for userbuyskillpoint. The request holds only header tags 1 to 8, and the
 * reply only serverTime, ret and retmsg at tags 1 to 3.
 */
using ProtoBuf;

[ProtoContract]
public class UserbuyskillpointReturnBase : Data
{
	/// <summary>
	/// The three reply fields use the same tags in each reply class here.
	/// </summary>
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;
}

[ProtoContract]
public class UserbuyskillpointSendBase : Data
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
