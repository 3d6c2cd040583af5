/*
 * Protobuf-net contract of four ints plus a nested UserInfoDataBase sub-message under tag 4.
 */
using ProtoBuf;

[ProtoContract]
public class UnionBossChallengeDataBase : Data
{
	[ProtoMember(1)]
 	public int unionId;
	[ProtoMember(2)]
 	public int bossId;
	[ProtoMember(3)]
 	public int userId;
	[ProtoMember(4)]
 	public UserInfoDataBase userInfo;
	[ProtoMember(5)]
 	public int harm;
}
