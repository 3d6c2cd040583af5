/*
 * Protobuf-net record of one world boss challenge entry, carrying an int userId alongside a nested
 * UserInfoDataBase.
 */
using ProtoBuf;

[ProtoContract]
public class WorldBossChallengeDataBase : Data
{

	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public int rank;
	[ProtoMember(3)]
	public int maxRank;
	[ProtoMember(4)]
	public int userId;
	/// <summary>
	/// Serialized as an embedded message under tag 5, so UserInfoDataBase must itself be
	/// serializable by protobuf-net.
	/// </summary>
	[ProtoMember(5)]
	public UserInfoDataBase userInfo;
	[ProtoMember(6)]
	public int harm;
	[ProtoMember(7)]
	public int maxHarm;
	[ProtoMember(8)]
	public int fightTimes;
	[ProtoMember(9)]
	public int lastFightTime;
	[ProtoMember(10)]
	public int payTimes;
	
}
