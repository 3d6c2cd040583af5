/*
 * Protobuf-net contract of fourteen fields, seven ints and seven strings, each keyed by its
 * ProtoMember tag.
 */
using ProtoBuf;

[ProtoContract]
public class ServerListDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public string serverName;
	[ProtoMember(3)]
 	public string productId;
	/// <summary>
	/// serverId here is a string under tag 4, while the separate sid under tag 14 is an int.
	/// </summary>
	[ProtoMember(4)]
 	public string serverId;
	[ProtoMember(5)]
 	public string serverLogin;
	[ProtoMember(6)]
 	public int newFlag;
	[ProtoMember(7)]
 	public int orderby;
	[ProtoMember(8)]
 	public int openTime;
	[ProtoMember(9)]
 	public string zoneName;
	[ProtoMember(10)]
 	public string chatHost;
	[ProtoMember(11)]
 	public int chatPort;
	[ProtoMember(12)]
 	public string kf;
	[ProtoMember(13)]
 	public int platform;
	[ProtoMember(14)]
 	public int sid;
}
