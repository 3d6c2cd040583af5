/*
 * Protobuf-net contracts for userbuyenergy. The request holds only the shared header at tags 1 to
 * 8, and the reply holds only serverTime, ret and retmsg.
 */
using ProtoBuf;

[ProtoContract]
public class UserbuyenergyReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;
}

[ProtoContract]
public class UserbuyenergySendBase : Data
{
	/// <summary>
	/// These eight header tags are numbered identically in each send class here.
	/// </summary>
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
