/*
 * Protobuf-net contracts for usergetreport. The request names a report by the reportId string at
 * tag 9. The reply nests a BattleReportDataBase at tag 4.
 */
using ProtoBuf;

[ProtoContract]
public class UsergetreportReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;

	/// <summary>
	/// report stays null when tag 4 is absent from the reply.
	/// </summary>
	[ProtoMember(4)]
	public BattleReportDataBase report;
}

[ProtoContract]
public class UsergetreportSendBase : Data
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
	public string reportId;
}
