/*
 * Protobuf-net contracts for userselectleader. The request adds leaderId, imgurl and type at tags
 * 9 to 11 to the shared header. The reply returns a repeated ItemDataBase list at tag 4.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class UserselectleaderReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;

	/// <summary>
	/// The list starts empty and decoding appends to it, so a reply with no items leaves it empty,
	/// not null.
	/// </summary>
	[ProtoMember(4)]
	public List<ItemDataBase> item = new List<ItemDataBase>();
}

[ProtoContract]
public class UserselectleaderSendBase : Data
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
	/// Ints left at 0 and a null imgurl are not written; decoding restores them as 0 and null.
	/// </summary>
	[ProtoMember(9)]
	public int leaderId;

	[ProtoMember(10)]
	public string imgurl;

	[ProtoMember(11)]
	public int type;
}
