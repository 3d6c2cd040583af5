/*
 * Protobuf-net contracts for usermidas. The request holds only header tags 1 to 8. The reply adds
 * goldNum and flod ints at tags 4 and 5.
 */
using ProtoBuf;

[ProtoContract]
public class UsermidasReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;

	/// <summary>
	/// Both ints decode as 0 when their tag is absent.
	/// </summary>
	[ProtoMember(4)]
	public int goldNum;

	[ProtoMember(5)]
	public int flod;
}

[ProtoContract]
public class UsermidasSendBase : Data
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
