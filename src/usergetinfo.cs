/*
 * Protobuf-net contracts for usergetinfo. The request adds an id int at tag 9 to the shared
 * header. The reply nests a UserDataBase at tag 4.
 */
using ProtoBuf;

[ProtoContract]
public class UsergetinfoReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;

	/// <summary>
	/// user stays null when the reply carries no tag 4.
	/// </summary>
	[ProtoMember(4)]
	public UserDataBase user;
}

[ProtoContract]
public class UsergetinfoSendBase : Data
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
	public int id;
}
