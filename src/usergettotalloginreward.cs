/*
 * Protobuf-net contracts for usergettotalloginreward. The request sends a days int at tag 9 after
 * the shared header. The reply returns a repeated ItemDataBase list at tag 4.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class UsergettotalloginrewardReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;

	/// <summary>
	/// protobuf-net appends decoded entries to this list, so it starts empty and is never null,
	/// even when the reply has no items.
	/// </summary>
	[ProtoMember(4)]
	public List<ItemDataBase> item = new List<ItemDataBase>();
}

[ProtoContract]
public class UsergettotalloginrewardSendBase : Data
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
	public int days;
}
