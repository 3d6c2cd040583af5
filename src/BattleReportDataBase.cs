/*
 * Protobuf-net message holding both sides of a battle as user info and fight data pairs, plus a
 * clientData string.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//战报表
public class BattleReportDataBase : Data
{
	[ProtoMember(1)]
	public UserInfoDataBase userInfo1;

	[ProtoMember(2)]
	public FightDataDataBase fightData1;

	[ProtoMember(3)]
	public UserInfoDataBase userInfo2;

	[ProtoMember(4)]
	public FightDataDataBase fightData2;

	[ProtoMember(5)]
	public string clientData;
}
