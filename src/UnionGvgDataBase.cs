/*
 * Protobuf-net contract of eight ints and two nested messages, UserInfoDataBase at tag 4 and
 * FightDataDataBase at tag 5.
 */
using ProtoBuf;

[ProtoContract]
public class UnionGvgDataBase : Data
{
	[ProtoMember(1)]
 	public int gvgId;
	[ProtoMember(2)]
 	public int unionId;
	[ProtoMember(3)]
 	public int userId;
	[ProtoMember(4)]
 	public UserInfoDataBase userInfo;
	[ProtoMember(5)]
 	public FightDataDataBase fightData;
	[ProtoMember(6)]
 	public int hp;
	[ProtoMember(7)]
 	public int fightTimes;
	[ProtoMember(8)]
 	public int lockStatus;
	[ProtoMember(9)]
 	public int lockTime;
	[ProtoMember(10)]
 	public int lockUser;
	/// <summary>
	/// TIME_CONFIG is static and is not serialized; it holds ten comma-separated entries, each with
	/// four semicolon-separated parts, and the double quotes around each entry are part of the
	/// string itself.
	/// </summary>
	public static readonly string TIME_CONFIG = "\"W;1;08;00\", \"W;2;00;00\", \"W;2;18;00\", \"W;3;00;00\", \"W;3;20;00\", \"W;4;08;00\", \"W;5;00;00\", \"W;5;18;00\", \"W;6;00;00\", \"W;6;20;00\"";
}
