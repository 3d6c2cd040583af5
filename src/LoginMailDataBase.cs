/*
 * Protobuf-net contract of thirteen fields, seven ints and six strings.
 */
using ProtoBuf;

[ProtoContract]
public class LoginMailDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int mailType;
	[ProtoMember(3)]
 	public int startTime;
	[ProtoMember(4)]
 	public int endTime;
	[ProtoMember(5)]
 	public int keepDay;
	[ProtoMember(6)]
 	public int limit;
	/// <summary>
	/// Values are matched on the wire by tag number, not by name or order, so renaming is
	/// compatible but renumbering breaks existing data.
	/// </summary>
	[ProtoMember(7)]
 	public string con_key;
	[ProtoMember(8)]
 	public int con_lim;
	[ProtoMember(9)]
 	public string content;
	[ProtoMember(10)]
 	public string mails;
	[ProtoMember(11)]
 	public string server;
	[ProtoMember(12)]
 	public string cdkeyBatch;
	[ProtoMember(13)]
 	public string users;
}
